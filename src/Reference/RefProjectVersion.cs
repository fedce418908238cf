/*
 * Maps a project version row from crs.ref_project_version: owner, kind, year, name, description,
 * numeric key, completion time and a main-version flag. Every property pairs a backing field with
 * a column, an underscored JSON name and a setter that notifies only when the value changes.
 * Value-type properties start at their defaults, so an unset Year or Key reads 0, an unset
 * TimeComplete reads DateTime.MinValue and IsMain reads false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Reference
{
    [Table(Name = "ref_project_version", Schema = "crs")]
    public class RefProjectVersion : BaseObject
    {
        private Guid _uidOwner;
        /// <summary>
        /// ID владельца (скважины или проекта)
        /// </summary>
        [JsonProperty("_uidOwner")]
        [Column(Name = "uidOwner")]
        public Guid UidOwner
        {
            get { return _uidOwner; }
            set
            {
                if (_uidOwner != value)
                {
                    _uidOwner = value;
                    RaisePropertyChanged(() => UidOwner);
                }
            }
        }
        private Guid _uidKind;
        /// <summary>
        /// ID категории
        /// </summary>
        [JsonProperty("_uidKind")]
        [Column(Name = "uidKind")]
        public Guid UidKind
        {
            get { return _uidKind; }
            set
            {
                if (_uidKind != value)
                {
                    _uidKind = value;
                    RaisePropertyChanged(() => UidKind);
                }
            }
        }
        /// <summary>
        /// A plain int, so a missing year cannot be told apart from 0.
        /// </summary>
        private int _year;
        /// <summary>
        /// Год
        /// </summary>
        [JsonProperty("_year")]
        [Column(Name = "year")]
        public int Year
        {
            get { return _year; }
            set
            {
                if (_year != value)
                {
                    _year = value;
                    RaisePropertyChanged(() => Year);
                }
            }
        }
        private string _name;
        /// <summary>
        /// Название версии
        /// </summary>
        [JsonProperty("_name")]
        [Column(Name = "name")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged(() => Name);
                }
            }
        }
        private string _description;
        /// <summary>
        /// Описание
        /// </summary>
        [JsonProperty("_description")]
        [Column(Name = "description")]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    RaisePropertyChanged(() => Description);
                }
            }
        }
        private int _key;
        /// <summary>
        /// Код
        /// </summary>
        [JsonProperty("_key")]
        [Column(Name = "key")]
        public int Key
        {
            get { return _key; }
            set
            {
                if (_key != value)
                {
                    _key = value;
                    RaisePropertyChanged(() => Key);
                }
            }
        }
        /// <summary>
        /// Non-nullable, so a version with no closing date still holds DateTime.MinValue; DateTime
        /// != compares ticks only, so changing just the Kind raises no notification.
        /// </summary>
        private DateTime _timeComplete;
        /// <summary>
        /// Дата закрытия
        /// </summary>
        [JsonProperty("_timeComplete")]
        [Column(Name = "timeComplete")]
        public DateTime TimeComplete
        {
            get { return _timeComplete; }
            set
            {
                if (_timeComplete != value)
                {
                    _timeComplete = value;
                    RaisePropertyChanged(() => TimeComplete);
                }
            }
        }
        private bool _isMain;
        /// <summary>
        /// Признак основной версии
        /// </summary>
        [JsonProperty("_isMain")]
        [Column(Name = "isMain")]
        public bool IsMain
        {
            get { return _isMain; }
            set
            {
                if (_isMain != value)
                {
                    _isMain = value;
                    // Notifies through OnPropertyChanged, while every other setter in this class
                    // calls RaisePropertyChanged.
                    OnPropertyChanged(() => IsMain);
                }
            }
        }
    }
}

/*
 * Holds one row of the crs.ui_report_signature_settings table: an owner company, a position, a
 * name, a number kept as Order, and horizontal and vertical alignments from two enumerations.
 * LinqToDB maps each property to its column, some under other names such as Order to num and
 * CompanyId to uidOwner, and Newtonsoft.Json uses underscore-prefixed names. Every setter stores
 * only a changed value and then raises a change notification through the base class.
 */
namespace DrillProject.Data.Setting
{
    using System;
    using System.Linq.Expressions;
    using Base;
    using LinqToDB.Mapping;
    using Newtonsoft.Json;

    [Table(Schema = "crs", Name = "ui_report_signature_settings")]
    public class SettingReportSignature : BaseObject
    {
        /// <summary>
        /// Company and position are nullable, so an entry may have neither; Order and both
        /// alignments are non-nullable and start at their zero values.
        /// </summary>
        private Guid? _companyId;
        private SettingReportSignatureHorizontalAlignment _horizontalAlignment;
        private string _name;
        private int _order;
        private Guid? _positionId;
        private SettingReportSignatureVerticalAlignment _verticalAlignment;

        [Column("uidOwner")]
        [JsonProperty("_companyId")]
        public Guid? CompanyId
        {
            get { return _companyId; }
            set
            {
                if (_companyId != value)
                {
                    _companyId = value;
                    RaisePropertyChanged(() => CompanyId);
                }
            }
        }

        [Column("horizontalAlignment")]
        [JsonProperty("_horizontalAlignment")]
        public SettingReportSignatureHorizontalAlignment HorizontalAlignment
        {
            get { return _horizontalAlignment; }
            set
            {
                // Enum values compare by their underlying number, so a cast integer with no named
                // member still counts as a change.
                if (_horizontalAlignment != value)
                {
                    _horizontalAlignment = value;
                    RaisePropertyChanged(() => HorizontalAlignment);
                }
            }
        }

        [Column("name")]
        [JsonProperty("_name")]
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

        /// <summary>
        /// Stored in the num column; this class places no limit on its range and does not require
        /// it to be unique.
        /// </summary>
        [Column("num")]
        [JsonProperty("_order")]
        public int Order
        {
            get { return _order; }
            set
            {
                if (_order != value)
                {
                    _order = value;
                    RaisePropertyChanged(() => Order);
                }
            }
        }

        [Column("uidPosition")]
        [JsonProperty("_positionId")]
        public Guid? PositionId
        {
            get { return _positionId; }
            set
            {
                if (_positionId != value)
                {
                    _positionId = value;
                    RaisePropertyChanged(() => PositionId);
                }
            }
        }

        [Column("verticalAlignment")]
        [JsonProperty("_verticalAlignment")]
        public SettingReportSignatureVerticalAlignment VerticalAlignment
        {
            get { return _verticalAlignment; }
            set
            {
                if (_verticalAlignment != value)
                {
                    _verticalAlignment = value;
                    RaisePropertyChanged(() => VerticalAlignment);
                }
            }
        }
    }
}

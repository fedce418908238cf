/*
 * Maps a row of a crs-schema table to a reference record that holds a name and an optional parent
 * id, and notifies changes from its setters. Each setter stores the new value and calls
 * RaisePropertyChanged only when that value differs from the stored one.
 */
using System;
using DrillProject.Data.Base;

namespace DrillProject.Data.Reference
{
    [LinqToDB.Mapping.Table(Schema = "crs", Name = "v_ref_document_type")]
    public class RefDocumentType : BaseReferenceObject
    {
        private string _name;
        [Newtonsoft.Json.JsonProperty("_name")]
        [LinqToDB.Mapping.Column("value")]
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
        /// Nullable, so a record may have no parent; assigning null while the field is already null
        /// compares equal and raises nothing.
        /// </summary>
        private Guid? _parentId;
        [Newtonsoft.Json.JsonProperty("_parentId")]
        [LinqToDB.Mapping.Column("uidParent")]
        public Guid? ParentId
        {
            get { return _parentId; }
            set
            {
                if (_parentId != value)
                {
                    _parentId = value;
                    RaisePropertyChanged(() => ParentId);
                }
            }
        }
    }
}

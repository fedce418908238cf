/*
 * Maps the binary content of a crs.v_document row, the same view DocumentHeader maps for the
 * metadata, so the bytes travel in their own object as a column that is also serialized to JSON.
 */
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Reference
{
    [Table(Name = "v_document", Schema = "crs")]
    public class DocumentData : BaseObject
    {
        [Column(Name = "data")]
        [JsonProperty("_data")]
        public byte[] Data
        {
            get { return _data; }
            set
            {
                // Arrays are compared by reference, so assigning an equal copy still raises a
                // notification and editing the current array in place raises none.
                if (_data != value)
                {
                    _data = value;
                    RaisePropertyChanged(() => Data);
                }
            }
        }

        private byte[] _data;
    }
}

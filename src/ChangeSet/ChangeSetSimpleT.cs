/*
 * Groups entities into three lists by pending operation: delete, insert and update.
 */
using DrillProject.Data.FRSMB;
using System.Collections.Generic;

namespace DrillProject.Data.ChangeSet
{
    public class ChangeSetSimpleT<T> where T : class
    {
        /// <summary>
        /// Each list starts empty rather than null, so callers can add items at once.
        /// </summary>
        public ChangeSetSimpleT()
        {
            DeleteItems = new List<T>();
            NewItems = new List<T>();
            UpdateItems = new List<T>();
        }

        public List<T> DeleteItems { get; set; }
        public List<T> NewItems { get; set; }
        public List<T> UpdateItems { get; set; }
    }
}

/*
 * Pairs two change sets, one for main records and one for detail records, both limited to
 * BaseObject types.
 */
using LinqToDB.Metadata;

namespace DrillProject.Data.ChangeSet
{
    public class ChangeSetMainDetailT<Main, Detail>
        where Main : DrillProject.Data.Base.BaseObject
        where Detail : DrillProject.Data.Base.BaseObject
    {
        public ChangeSetSimpleT<Main> MainItems { get; set; }
        public ChangeSetSimpleT<Detail> DetailItems { get; set; }
    }
}

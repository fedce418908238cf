/*
 * Extends the main/detail change set with a third change set of ReferenceUsing entities and keeps
 * the same BaseObject constraints.
 */
using DrillProject.Data.FRSMB;
using DrillProject.Data.Reference;
using LinqToDB.Metadata;

namespace DrillProject.Data.ChangeSet
{
    public class RefContractorChangeSetT<Main, Detail> : ChangeSetMainDetailT<Main, Detail>
            where Main : DrillProject.Data.Base.BaseObject
            where Detail : DrillProject.Data.Base.BaseObject
    {
        public ChangeSetSimpleT<ReferenceUsing> Using { get; set; }
    }
}

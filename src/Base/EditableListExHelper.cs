/*
 * Provides extensions that copy a sequence into an EditableListEx or an ObservableCollection. It
 * also marks duplicates in a list of BaseObject items, using a query the caller supplies.
 */
namespace DrillProject.Data.Base
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Microsoft.Practices.ObjectBuilder2;

    public static class EditableListExHelper
        {
            public static EditableListEx<T> AsEditableListEx<T>(this IEnumerable<T> source)
            where T : class
                {
                    // The source is first copied into a new List, so items added to the source
                    // later do not appear in the result.
                    return new EditableListEx<T>(new List<T>(source));
                }

            public static ObservableCollection<T> AsObservableCollection<T>(this IEnumerable<T> source)
                where T : class
                {
                    return new ObservableCollection<T>(source);
                }


            public static void SearchDuplicates<T>(this IList<T> list, Func<IList<T>, T, IList<T>> searchQuery)
                where T : BaseObject
                {
                    if (list == null)
                        { return; }

                    // Flags are reset first, so an item that is no longer duplicated loses a stale
                    // flag.
                    list.ForEach(i => i.IsDuplicate = false);
                    // Work on a copy so that removing processed items leaves the caller's list
                    // intact.
                    var items = new List<T>(list);

                    while (items.Any())
                        {
                            var item = items.First();
                            // The query sees only items not yet grouped, so each group is found
                            // once. For A, B, A': A's query returns A', both are flagged and
                            // removed, then B is checked alone.
                            var duplicates = searchQuery(items, item);

                            if (duplicates.Any())
                                {
                                    item.IsDuplicate = true;
                                    duplicates.ForEach(i => i.IsDuplicate = true);
                                    // Removing the group guarantees that the loop progresses.
                                    items.Remove(item);
                                    duplicates.ForEach(i => items.Remove(i));
                                }

                            else
                                { items.Remove(item); }
                        }
                }
        }
}

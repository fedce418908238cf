// Stand-in for Microsoft.Practices.ObjectBuilder2, which no registry here serves.
// Only the member that DrillProject.Data calls, written from its callers.
namespace Microsoft.Practices.ObjectBuilder2
{
    using System;
    using System.Collections.Generic;

    public static class EnumerableExtensions
    {
        /// <summary>Runs the action on each item of the sequence.</summary>
        public static void ForEach<T>(this IEnumerable<T> sequence, Action<T> action)
        {
            foreach (var item in sequence)
                action(item);
        }
    }
}

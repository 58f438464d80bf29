// Stand-in for Enumerable.DistinctBy, which the project calls on lists but which .NET Framework 4.8's
// System.Linq lacks (it came with .NET 6): keeps the first element of each key, in source order.
namespace System.Linq
{
    using System.Collections.Generic;

    /// <summary>
    /// DistinctBy for .NET Framework.
    /// </summary>
    public static class DistinctByExtensions
    {
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            return DistinctBy(source, keySelector, null);
        }

        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, IEqualityComparer<TKey> comparer)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (keySelector == null)
            {
                throw new ArgumentNullException(nameof(keySelector));
            }

            return Iterate(source, keySelector, comparer);
        }

        private static IEnumerable<TSource> Iterate<TSource, TKey>(IEnumerable<TSource> source, Func<TSource, TKey> keySelector, IEqualityComparer<TKey> comparer)
        {
            var seen = new HashSet<TKey>(comparer);
            foreach (var element in source)
            {
                if (seen.Add(keySelector(element)))
                {
                    yield return element;
                }
            }
        }
    }
}

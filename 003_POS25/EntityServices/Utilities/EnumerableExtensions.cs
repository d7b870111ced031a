using System.Collections.Generic;

namespace EntityServices.Utilities
{
    public static class EnumerableExtensions
    {
        /// <summary>The items in consecutive lists of at most size items, in their order.</summary>
        public static IEnumerable<List<T>> Batch<T>(this IEnumerable<T> source, int size)
        {
            var batch = new List<T>(size);
            foreach (var item in source)
            {
                batch.Add(item);
                if (batch.Count == size)
                {
                    yield return batch;
                    batch = new List<T>(size);
                }
            }
            if (batch.Count > 0)
                yield return batch;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    static class NodeExtensions
    {
        /// <summary>
        /// Retrieves all the data from the given nodes.
        /// </summary>
        /// <typeparam name="T">Type of the data of the given <see cref="Node"/>s.</typeparam>
        /// <param name="nodes">The <see cref="Node"/>s to retrieve the data of.</param>
        /// <returns>The data of the <see cref="Node"/>s.</returns>
        public static IEnumerable<T> Values<T>(this IEnumerable<Node<T>> nodes)
        {
            return nodes.Select(n => n.Value);
        }

        /// <summary>
        /// Returns every element whose key occurs more than once, all copies included, grouped by
        /// key. Example: keys a, b, a give both a elements. Evaluation is deferred until
        /// enumeration.
        /// </summary>
        public static IEnumerable<TSource> Duplicates<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> selector)
        {
            var groups = source.GroupBy(selector);
            var multiples = groups.Where(i => i.IsMultiple());
            return multiples.SelectMany(i => i);
        }

        /// <summary>
        /// Stops after the second element instead of counting the whole sequence. Empty and
        /// single-element sequences give false.
        /// </summary>
        public static bool IsMultiple<T>(this IEnumerable<T> source)
        {
            using (var enumerator = source.GetEnumerator())
                return enumerator.MoveNext() && enumerator.MoveNext();
        }

        /// <summary>
        /// Wraps one item, null included, into a one-element sequence.
        /// </summary>
        public static IEnumerable<T> ToIEnumerable<T>(this T item)
        {
            yield return item;
        }
    }
}

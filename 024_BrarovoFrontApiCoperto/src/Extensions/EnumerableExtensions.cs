using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Front.Api.Coperto.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary> Checks whether both sequences hold the same distinct elements. </summary>
        public static bool SetEqual<T>(this IEnumerable<T> first, IEnumerable<T> second)
        {
            return new HashSet<T>(first).SetEquals(second);
        }

        /// <summary> Splits the sequence into the elements that match the predicate and the rest, keeping their order. </summary>
        public static void Split<T>(this IEnumerable<T> source, Func<T, bool> predicate, out List<T> matching, out List<T> rest)
        {
            matching = new List<T>();
            rest = new List<T>();
            foreach (T item in source)
                (predicate(item) ? matching : rest).Add(item);
        }

        /// <summary> Pairs each outer element with its matching inner elements, or with default when none matches. </summary>
        public static IEnumerable<(TOuter, TInner)> LeftOuterJoin<TOuter, TInner, TKey>(this IEnumerable<TOuter> outer, IEnumerable<TInner> inner, Func<TOuter, TKey> outerKeySelector, Func<TInner, TKey> innerKeySelector)
        {
            ILookup<TKey, TInner> innerLookup = inner.ToLookup(innerKeySelector);
            return outer.SelectMany(o => innerLookup[outerKeySelector(o)].DefaultIfEmpty(), (o, i) => (o, i));
        }

        /// <summary>
        /// Left outer join followed by the right elements that match no left element, paired with
        /// default; left elements come first, in their order, then the unmatched right ones.
        /// </summary>
        public static IEnumerable<(TLeft, TRight)> FullOuterJoin<TLeft, TRight, TKey>(this IEnumerable<TLeft> left, IEnumerable<TRight> right, Func<TLeft, TKey> leftKeySelector, Func<TRight, TKey> rightKeySelector)
        {
            List<TLeft> leftList = left.ToList();
            List<TRight> rightList = right.ToList();
            HashSet<TKey> leftKeys = new HashSet<TKey>(leftList.Select(leftKeySelector));
            return leftList.LeftOuterJoin(rightList, leftKeySelector, rightKeySelector)
                .Concat(rightList.Where(r => !leftKeys.Contains(rightKeySelector(r))).Select(r => (default(TLeft), r)));
        }
    }
}

/*
 * Extension helpers over sequences: an emptiness test, copying or acting on each item in order,
 * and lazily cutting an array into fixed-size chunks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace galveRio.Utils
{
    public static class CollectionExtensions
    {
        public static bool IsEmpty<T>(this IEnumerable<T> collection) => !collection.Any();

        public static void AddTo<T>(this IEnumerable<T> collection, ICollection<T> targetList)
        {
            foreach (var item in collection)
                targetList.Add(item);
        }

        public static void ForEach<T>(this IEnumerable<T> enumerable, Action<T> action)
        {
            foreach (var item in enumerable)
                action(item);
        }
        
        public static IEnumerable<T[]> Split<T>(this T[] arr, int size)
        {
            // Count/size + 1 passes: 10 items with size 4 give chunks of 4, 4 and 2, while 8 items
            // leave an empty third pass that the Any check drops.
            for (var i = 0; i < arr.Count() / size + 1; i++)
            {
                var result = arr.Skip(i * size).Take(size).ToArray();

                if (result.Any()) yield return result;
            }
        }
    }
}

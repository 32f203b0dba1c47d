using System;
using System.Linq;

namespace Brarovo.Front.Api.Coperto.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary> Checks whether the value is equal to one of the specified values. </summary>
        public static bool In<T>(this T objectToCompare, params T[] objects)
        {
            // Uses the default equality of T. A lone null argument arrives as a null array and
            // throws.
            if (objects == null)
                throw new ArgumentNullException(nameof(objects));
            return objects.Contains(objectToCompare);
        }
    }
}

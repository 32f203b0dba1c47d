/*
 * Marks a method with an exception type it may throw; it can repeat on one method, and the type is
 * stored without a null check.
 */
namespace galveRio.Common.Contracts
{
    using System;

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class ThrowsAttribute : Attribute
    {
        public ThrowsAttribute(Type exceptionType)
        {
            ExceptionType = exceptionType;
        }

        public Type ExceptionType { get; }
    }
}

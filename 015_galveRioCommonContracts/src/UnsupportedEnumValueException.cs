/*
 * Exception for an unexpected T value; this constructor passes on T's type name and the value.
 */
namespace galveRio.Common.Contracts
{
  using System;
  using System.Diagnostics.Contracts;

  public partial class UnsupportedEnumValueException<T> : Exception
  {
    public UnsupportedEnumValueException(T value)
      : this(typeof(T).Name, value)
    {
    }
  }
}

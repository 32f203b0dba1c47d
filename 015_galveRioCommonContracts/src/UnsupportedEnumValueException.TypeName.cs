/*
 * Exception whose message names the enum type and the offending value.
 */
namespace galveRio.Common.Contracts
{
  using System;

  public partial class UnsupportedEnumValueException<T> : Exception
  {
    public UnsupportedEnumValueException(string typeName, T value)
      : base($"Unsupported value '{value}' of enum {typeName}.")
    {
    }
  }
}

/*
 * Marker attribute for classes that can be repeated and carries no data of its own.
 */
namespace galveRio.Common.Contracts.Attributes
{
  using System;

  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public class NonTransportContractAttribute : Attribute
  {
  }
}

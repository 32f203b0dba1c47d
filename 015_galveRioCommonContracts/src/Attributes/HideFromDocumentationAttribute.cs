namespace galveRio.Common.Contracts.Attributes
{
  using System;

  /// <summary>
  ///   Excludes member from protocol documentation
  /// </summary>
  [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true)]
  public class HideFromDocumentationAttribute : Attribute
  {
  }
}

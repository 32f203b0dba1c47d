/*
 * Attribute that marks a class, method or property with the version from which it is allowed, and
 * can be repeated on one target.
 */
namespace galveRio.Common.Contracts
{
  using System;

  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
  public class AllowedFromVersionAttribute : Attribute
  {
    /// <summary>
    /// The three numbers become a major.minor.patch Version, and Type stays null unless it is set
    /// by name.
    /// </summary>
    public AllowedFromVersionAttribute(int major, int minor, int patch)
      => Version = new Version(major, minor, patch);

    public Version Version { get; set; }
    public Type    Type    { get; set; }
  }
}

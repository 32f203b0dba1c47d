using System;

namespace galveRio.PublicApi.Contracts
{
	/// <summary>
	/// Marks a class as shown in the public API.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class PublicVisibilityAttribute : Attribute
	{
	}
}

using System;

namespace galveRio.Common.Contracts.ModelFieldAttribute
{
	/// <summary>
	/// Marks a class as a model of the public API.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class IsApiModelAttribute : Attribute
	{
	}
}

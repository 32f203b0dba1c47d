using System;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;

namespace galveRio.Common.Contracts.ModelFieldAttribute
{
	/// <summary>
	/// Describes an API model member for the documentation: whether it must be given and a short note.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class FieldAttribute : Attribute
	{
		public Obligatority Obligatority { get; set; }

		public string Brief { get; set; }
	}
}

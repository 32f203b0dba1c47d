/*
 * Combinable style flags: Bold | Italic gives 3 and Bold | Underline gives 9, while Regular is
 * zero, meaning no flags set.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front.Reserve
{
	[DataContract]
	[Flags]
	public enum FontStyle
	{
		[EnumMember]
		Regular = 0,

		[EnumMember]
		Bold = 1,

		[EnumMember]
		Italic = 2,

		[EnumMember]
		Underline = 8,

		[EnumMember]
		Strikeout = 128
	}
}

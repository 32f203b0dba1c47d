/*
 * Immutable font description made of a family name, a size and style flags, all three marked as
 * required data members.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front.Reserve
{
	[DataContract]
	public class Font
	{
		public Font(string fontFamily, float size, FontStyle fontStyle)
		{
			// Only a null family name is rejected; the size is stored as given, with no range
			// check.
			FontFamily = fontFamily ?? throw new ArgumentNullException(nameof(fontFamily));
			Size = size;
			FontStyle = fontStyle;
		}

		[DataMember(IsRequired = true)]
		public string FontFamily { get; }

		[DataMember(IsRequired = true)]
		public float Size { get; }

		[DataMember(IsRequired = true)]
		public FontStyle FontStyle { get; }
	}
}

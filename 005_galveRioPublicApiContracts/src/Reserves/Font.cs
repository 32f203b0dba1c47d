/*
 * Describes a font by family name, size and style, all fixed at construction.
 */
using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;

namespace galveRio.PublicApi.Contracts.Reserves
{
	[DataContract, IsApiModel]
	[PublicVisibility]
	public class Font
	{
		public Font(string fontFamily, float size, FontStyle fontStyle)
		{
			// FontFamily is the only argument checked, and a null family throws
			// ArgumentNullException. Size and style are stored as passed, so a zero or negative
			// size is kept.
			FontFamily = fontFamily ?? throw new ArgumentNullException(nameof(fontFamily));
			Size = size;
			FontStyle = fontStyle;
		}

		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public string FontFamily { get; }

		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public float Size { get; }

		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public FontStyle FontStyle { get; }
	}
}

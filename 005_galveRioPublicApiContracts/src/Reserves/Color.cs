/*
 * Holds a color as four byte channels (alpha, red, green and blue), each from 0 to 255 and set
 * once in the constructor.
 */
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;

namespace galveRio.PublicApi.Contracts.Reserves
{
	[DataContract, IsApiModel]
	[PublicVisibility]
	public class Color
	{
		/// <summary>
		/// Arguments go in the order a, r, g, b. All four share one type, so swapping two of them
		/// still compiles but yields another color.
		/// </summary>
		public Color(byte a, byte r, byte g, byte b)
		{
			A = a;
			R = r;
			G = g;
			B = b;
		}

		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public byte A { get; }

		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public byte R { get; }

		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public byte G { get; }

		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public byte B { get; }
	}
}

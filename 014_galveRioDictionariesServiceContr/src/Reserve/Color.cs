/*
 * Immutable colour made of alpha, red, green and blue bytes, each from 0 to 255. The constructor
 * sets all four once, and each is marked as a required data member.
 */
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front.Reserve
{
	[DataContract]
	public class Color
	{
		[DataMember(IsRequired = true)]
		public byte A { get; }

		[DataMember(IsRequired = true)]
		public byte R { get; }

		[DataMember(IsRequired = true)]
		public byte G { get; }

		[DataMember(IsRequired = true)]
		public byte B { get; }

		public Color(byte a, byte r, byte g, byte b)
		{
			A = a;
			R = r;
			G = g;
			B = b;
		}
	}
}

using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts.Exceptions
{
	/// <summary>
	/// Members serialize by name, so renaming one changes its value on the wire.
	/// </summary>
	[DataContract]
	public enum DisabledExceptionType
	{
		/// <summary>
		///     Выключен
		/// </summary>
		[EnumMember]
		Off,

		/// <summary>
		///     Спит
		/// </summary>
		[EnumMember]
		Sleep
	}
}

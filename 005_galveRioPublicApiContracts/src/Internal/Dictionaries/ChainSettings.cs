/*
 * Carries one required boolean setting. It is set once through the constructor and exposed
 * read-only for data-contract serialization.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	[DataContract]
	public class ChainSettings
	{
		public ChainSettings(bool isTransportEnabled)
		{
			IsTransportEnabled = isTransportEnabled;
		}

		/// <summary>
		/// Флаг включения braratro.transport.
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool IsTransportEnabled { get; }
	}
}

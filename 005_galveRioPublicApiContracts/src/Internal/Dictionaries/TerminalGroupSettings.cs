/*
 * Per-terminal-group transport setting sent in SaveRmsSettingsRequest, reduced to an id plus the
 * two transport fields.
 */
namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	using System;
	using System.Runtime.Serialization;


	[DataContract]
	public class TerminalGroupSettings
	{
		public TerminalGroupSettings(Guid id, bool? isEnabledForTransport, TerminalGroupTransportStatus? transportStatus)
		{
			// Same rule as in TerminalGroupInfo: both fields null throws ArgumentException.
			// Callers moving to TransportStatus can therefore leave the obsolete flag null, but
			// not both fields.
			if (!isEnabledForTransport.HasValue && !transportStatus.HasValue)
			{
				throw new ArgumentException($"One of this fields required: {nameof(isEnabledForTransport)} or {nameof(transportStatus)}.");
			}

			Id = id;
			IsEnabledForTransport = isEnabledForTransport;
			TransportStatus = transportStatus;
		}


		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[Obsolete("Deprecated, use TransportStatus field instead.")]
		[DataMember(IsRequired = false)]
		public bool? IsEnabledForTransport { get; }

		[DataMember(IsRequired = false)]
		public TerminalGroupTransportStatus? TransportStatus { get; }
	}
}

/*
 * Immutable response pairing the correlation id with a GeneralSettings instance.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.GeneralSettings
{
	[DataContract]
	public class GeneralSettingsResponse : IWithCorrelationId
	{
		public GeneralSettingsResponse(Guid correlationId, [NotNull] GeneralSettings settings)
		{
			CorrelationId = correlationId;
			// A null settings throws ArgumentNullException. The instance is stored by reference,
			// and its setters remain usable.
			Settings = settings ?? throw new ArgumentNullException(nameof(settings));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public GeneralSettings Settings { get; } 
	}
}

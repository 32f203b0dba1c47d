/*
 * An immutable data contract holding a handshake request: the application type, fingerprints,
 * secret, version and a time-zone offset in minutes, with every member marked required.
 */
using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts;

using JetBrains.Annotations;

namespace galveRio.TransportService.Contracts
{
	[DataContract]
	public class HandshakeRequest
	{
		public HandshakeRequest(ExternalSystemType appType, [NotNull] string fingerPrints, [NotNull] string secret, [NotNull] string version, int timeZoneInMinutes)
		{
			AppType = appType;
			// Each string argument is rejected when null, so a constructed request holds no null
			// strings; empty strings are still accepted.
			this.FingerPrints = fingerPrints ?? throw new ArgumentNullException(nameof(fingerPrints));
			this.Secret = secret ?? throw new ArgumentNullException(nameof(secret));
			this.Version = version ?? throw new ArgumentNullException(nameof(version));
			// Any int is stored without a range check, for example -300 or 180.
			this.TimeZoneInMinutes = timeZoneInMinutes;
		}

		[DataMember(IsRequired = true)]
		public ExternalSystemType AppType { get; }

		[DataMember(IsRequired = true)]
		[NotNull]
		public string FingerPrints { get; }

		[DataMember(IsRequired = true)]
		[NotNull]
		public string Secret { get; }

		[DataMember(IsRequired = true)]
		[NotNull]
		public string Version { get; }

		[DataMember(IsRequired = true)]
		public int TimeZoneInMinutes { get; }
	}
}

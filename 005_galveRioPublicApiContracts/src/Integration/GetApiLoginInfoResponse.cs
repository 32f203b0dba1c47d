/*
 * Wraps one ApiLoginInfo with a correlation id exposed through IWithCorrelationId.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetApiLoginInfoResponse : IWithCorrelationId
	{
		/// <summary>
		/// apiLoginInfo is null-checked, so an instance built through this constructor always holds
		/// a login; a missing login cannot be expressed with this type.
		/// </summary>
		public GetApiLoginInfoResponse(Guid correlationId, ApiLoginInfo apiLoginInfo)
		{
			CorrelationId = correlationId;
			ApiLoginInfo = apiLoginInfo ?? throw new ArgumentNullException(nameof(apiLoginInfo));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public ApiLoginInfo ApiLoginInfo { get; }
	}
}

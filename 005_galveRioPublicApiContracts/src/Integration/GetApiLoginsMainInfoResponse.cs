/*
 * Returns ApiLoginMainInfo entries with a correlation id exposed through IWithCorrelationId.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetApiLoginsMainInfoResponse : IWithCorrelationId
	{
		/// <summary>
		/// A null apiLogins array throws ArgumentNullException, so an empty result has to be sent
		/// as an empty array.
		/// </summary>
		public GetApiLoginsMainInfoResponse(Guid correlationId, ApiLoginMainInfo[] apiLogins)
		{
			CorrelationId = correlationId;
			ApiLogins = apiLogins ?? throw new ArgumentNullException(nameof(apiLogins));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public ApiLoginMainInfo[] ApiLogins { get; }
	}
}

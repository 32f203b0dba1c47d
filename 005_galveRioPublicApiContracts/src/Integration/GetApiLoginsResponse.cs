/*
 * Returns full ApiLoginInfo entries with a correlation id exposed through IWithCorrelationId.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetApiLoginsResponse : IWithCorrelationId
	{
		public GetApiLoginsResponse(Guid correlationId, ApiLoginInfo[] apiLogins)
		{
			CorrelationId = correlationId;
			// A null array throws ArgumentNullException; an empty array is the way to report no
			// logins.
			ApiLogins = apiLogins ?? throw new ArgumentNullException(nameof(apiLogins));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		/// <summary>
		/// Name = "apiLogins" fixes the serialized member name, so renaming the property leaves the
		/// wire name unchanged.
		/// </summary>
		[DataMember(Name = "apiLogins", IsRequired = true)]
		public ApiLoginInfo[] ApiLogins { get; }
	}
}

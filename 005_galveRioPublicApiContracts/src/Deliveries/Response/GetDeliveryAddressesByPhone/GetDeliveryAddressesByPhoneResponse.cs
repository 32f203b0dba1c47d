/*
 * Address lookup response holding the found delivery points and the correlation id of the call.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.GetDeliveryAddressesByPhone
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.PublicApi.Contracts.Common;
	
	[DataContract]
	public class GetDeliveryAddressesByPhoneResponse : IWithCorrelationId
	{
		/// <summary>
		/// A null addresses array throws ArgumentNullException; an empty array is accepted, and
		/// individual entries are not checked.
		/// </summary>
		public GetDeliveryAddressesByPhoneResponse(DeliveryPoint[] addresses, System.Guid correlationId)
		{
			this.Addresses = addresses ?? throw new System.ArgumentNullException(nameof(addresses));
			this.CorrelationId = correlationId;
		}
		
		[DataMember(IsRequired = true)]
		public DeliveryPoint[] Addresses { get; }
		
		[DataMember(IsRequired = true)]
		public System.Guid CorrelationId { get; }
	}
}

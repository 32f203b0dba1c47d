/*
 * Returns the Braratro web address. The member is required, but the constructor stores a null
 * address without complaint.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	[DataContract]
	public class GetOrganizationBraratroWebAddressResponse
	{
		public GetOrganizationBraratroWebAddressResponse(string braratroWebAddress)
		{
			BraratroWebAddress = braratroWebAddress;
		}

		[DataMember(IsRequired = true)]
		public string BraratroWebAddress { get; }
	}
}

/*
 * Dictionary from Guid to OrganizationLicense, marked as a data contract. The constructor copies
 * the entries of an existing dictionary.
 */
namespace galveRio.PublicApi.Contracts.Integration
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	
	using galveRio.PublicApi.Contracts.Internal;


	[DataContract]
	public class ApiLoginLicense : Dictionary<Guid, OrganizationLicense>
	{
		public ApiLoginLicense(IDictionary<Guid, OrganizationLicense> baseDict) : base(baseDict)
		{
		}
	}
}

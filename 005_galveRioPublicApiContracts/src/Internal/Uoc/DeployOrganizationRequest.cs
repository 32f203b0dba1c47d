/*
 * Asks to deploy an organization, giving a DeployingType, the Guid and a user login. The
 * constructor rejects a null login.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	[DataContract]
	public class DeployOrganizationRequest
	{
		public DeployOrganizationRequest(DeployingType type, Guid id, string userLogin)
		{
			Type = type;
			Id = id;
			UserLogin = userLogin ?? throw new ArgumentNullException(nameof(userLogin));
		}

		[DataMember(IsRequired = true)]
		public DeployingType Type { get; }

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = true)]
		public string UserLogin { get; }
	}
}

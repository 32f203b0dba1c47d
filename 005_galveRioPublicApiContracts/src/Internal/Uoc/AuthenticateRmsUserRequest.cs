/*
 * Carries a login, a password hash and an organization Guid for an authentication call. The
 * constructor rejects a null login or hash, and all three members are marked required.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	[DataContract]
	public class AuthenticateRmsUserRequest
	{
		public AuthenticateRmsUserRequest(string login, string passwordHash, Guid organizationId)
		{
			Login = login ?? throw new ArgumentNullException(nameof(login));
			PasswordHash = passwordHash ?? throw new ArgumentNullException(nameof(passwordHash));
			OrganizationId = organizationId;
		}

		[DataMember(IsRequired = true)]
		public string Login { get; }

		[DataMember(IsRequired = true)]
		public string PasswordHash { get; }

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }
	}
}

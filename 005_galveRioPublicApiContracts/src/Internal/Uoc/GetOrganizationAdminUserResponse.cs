/*
 * Returns an organization admin's login, password hash and user name, passing them unchanged to
 * the UserAuthInfo base.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	[DataContract]
	public class GetOrganizationAdminUserResponse : UserAuthInfo
	{
		public GetOrganizationAdminUserResponse(string login, string passwordHash, string userName) : base(login, passwordHash, userName)
		{
		}
	}
}

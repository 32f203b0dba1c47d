// Stand-in for the front program's plug-in API (not the real thing): the credentials of an authenticated user, given to submit changes.
namespace Brarovo.Front.Api.Data.Security
{
    public partial interface ICredentials
    {
    }
}

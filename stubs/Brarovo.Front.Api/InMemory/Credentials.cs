// Stand-in for the front program's plug-in API (not the real thing): the credentials of a user of the in-memory front, got by PIN.
using Brarovo.Front.Api.Data.Security;

namespace Brarovo.Front.Api.InMemory
{
    public partial class Credentials : ICredentials
    {
        public Credentials(string userName)
        {
            UserName = userName;
        }

        public string UserName { get; }
    }
}

// Stand-in for the front program's plug-in API (not the real thing): the user logged in on the in-memory front, whose credentials plug-ins act with.
using System;
using Brarovo.Front.Api.Data.Security;

namespace Brarovo.Front.Api.InMemory
{
    public partial class InMemoryFront
    {
        private ICredentials currentUser;

        /// <summary>A user of this front logs in by PIN.</summary>
        public void LogIn(string pin)
        {
            var user = AuthenticateByPin(pin);
            lock (stateSync)
                currentUser = user;
        }

        public ICredentials GetCurrentUserCredentials()
        {
            lock (stateSync)
                return currentUser ?? throw new UnauthorizedAccessException("No user is logged in on the front.");
        }
    }
}

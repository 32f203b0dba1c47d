// Stand-in for the front program's plug-in API (not the real thing): the operations the delivery history plug-in calls.
using Brarovo.Front.Api.Data.Security;

namespace Brarovo.Front.Api
{
    public partial interface IOperationService
    {
        /// <summary>The credentials of the user logged in on the front; throws when nobody is.</summary>
        ICredentials GetCurrentUserCredentials();
    }
}

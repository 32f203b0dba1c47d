// Stand-in for the front program's plug-in API (not the real thing): the state of the front's cloud connection.
namespace Brarovo.Front.Api.CloudApi.Client.Contracts
{
    public enum CloudApiConnectionStatus
    {
        Unknown,
        Alive,
        Inactive
    }
}

// Stand-in for the front program's plug-in API (not the real thing): what the front tells a plug-in about where it runs.
namespace Brarovo.Front.Api
{
    public partial interface IIntegrationService
    {
        string GetDataStorageDirectoryPath();
    }
}

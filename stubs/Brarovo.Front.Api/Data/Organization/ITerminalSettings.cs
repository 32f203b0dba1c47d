// Stand-in for the front program's plug-in API (not the real thing): the settings of the terminal the front runs on.
namespace Brarovo.Front.Api.Data.Organization
{
    public partial interface ITerminalSettings
    {
        bool IsMainTerminal { get; }
    }
}

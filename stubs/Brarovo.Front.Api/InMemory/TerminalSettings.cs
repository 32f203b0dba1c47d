// Stand-in for the front program's plug-in API (not the real thing): the settings of the terminal the in-memory front runs on.
using Brarovo.Front.Api.Data.Organization;

namespace Brarovo.Front.Api.InMemory
{
    public partial class TerminalSettings : ITerminalSettings
    {
        public TerminalSettings(bool isMainTerminal)
        {
            IsMainTerminal = isMainTerminal;
        }

        public bool IsMainTerminal { get; }
    }
}

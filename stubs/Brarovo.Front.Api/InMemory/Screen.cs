// Stand-in for the front program's plug-in API (not the real thing): a screen of the in-memory front other than the order edit screen.
using Brarovo.Front.Api.Data.Screens;

namespace Brarovo.Front.Api.InMemory
{
    public partial class Screen : IScreen
    {
        public Screen(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

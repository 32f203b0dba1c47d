// Stand-in for the front program's plug-in API (not the real thing): a call to the galveRio web back end that did not succeed.
using System;

namespace Brarovo.Front.Api.galveRio.Contracts
{
    public partial class BraratroWebCallException : Exception
    {
        public BraratroWebCallException(string message) : base(message)
        {
        }
    }
}

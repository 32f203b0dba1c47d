/*
 * Internal and public ports from configured addresses; null when an address is missing or has no
 * port.
 */
namespace galveRio.Service
{
    public class MultiPortsArgs
    {
        public MultiPortsArgs(int? internalPort, int? publicPort = null)
        {
            InternalPort = internalPort;
            PublicPort = publicPort;
        }

        public int? InternalPort { get;}
        public int? PublicPort { get;}
    }
}

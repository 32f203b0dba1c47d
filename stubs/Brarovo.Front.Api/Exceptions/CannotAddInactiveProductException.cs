// Stand-in for the front program's plug-in API (not the real thing): an inactive product cannot be added to an order.
using System;

namespace Brarovo.Front.Api.Exceptions
{
    public partial class CannotAddInactiveProductException : Exception
    {
        public CannotAddInactiveProductException(string message) : base(message)
        {
        }
    }
}

/*
 * A data-contract transport error for route problems; retry is fixed to false and a null message
 * is rejected.
 */
using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts;

using JetBrains.Annotations;

namespace galveRio.TransportService.Contracts.Exceptions
{
	[DataContract]
	public class InvalidRouteException : TransportException
	{
		public InvalidRouteException([NotNull] string message) :
			base(message, allowRetry: false)
		{
			// The base constructor is called before this check, so it sees a null message first.
			if (message == null)
				throw new ArgumentNullException(nameof(message));
		}
	}
}

/*
 * A data-contract transport error whose message may be null and whose retry flag can be set.
 */
using System.Runtime.Serialization;

using galveRio.Common.Contracts;

using JetBrains.Annotations;

namespace galveRio.TransportService.Contracts.Exceptions
{
	[DataContract]
	public class ExternalSystemDisabledException : TransportException
	{
		/// <summary>
		/// Both arguments are optional and go to the base constructor unchecked; retry stays off
		/// unless asked for.
		/// </summary>
		public ExternalSystemDisabledException([CanBeNull] string message = null, bool allowRetry = false) : base(message, allowRetry)
		{
		}
	}
}

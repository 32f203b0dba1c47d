/*
 * Transport error for an organization whose braratroWeb address is null; the message embeds the
 * organization id, and the type name goes to the base.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.TransportService.Contracts.Exceptions
{
	[DataContract]
	public class BraratroWebAddressNullException : TransportException
	{
		public BraratroWebAddressNullException(Guid organizationId)
			: base(
				$"braratroWeb address for organization with id {organizationId} is null.",
				false,
				nameof(BraratroWebAddressNullException))
		{
		}
	}
}

/*
 * Returns only a login's name with a correlation id exposed through IWithCorrelationId.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetApiLoginInfoLiteResponse : IWithCorrelationId
	{
		/// <summary>
		/// A null name throws ArgumentNullException; an empty string is still accepted.
		/// </summary>
		public GetApiLoginInfoLiteResponse(Guid correlationId, string name)
		{
			CorrelationId = correlationId;
			Name = name ?? throw new ArgumentNullException(nameof(name));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public string Name { get; }
	}
}

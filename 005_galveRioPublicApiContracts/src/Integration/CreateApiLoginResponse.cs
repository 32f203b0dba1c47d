/*
 * Returns the id of the newly created login with a correlation id exposed through
 * IWithCorrelationId.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class CreateApiLoginResponse : IWithCorrelationId
	{
		/// <summary>
		/// Both parameters are Guids, createdLoginId first, so swapping them at a call site
		/// compiles silently.
		/// </summary>
		public CreateApiLoginResponse(Guid createdLoginId, Guid correlationId)
		{
			CorrelationId = correlationId;
			CreatedLoginId = createdLoginId;
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public Guid CreatedLoginId { get; }
	}
}

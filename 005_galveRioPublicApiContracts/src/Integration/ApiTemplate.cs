/*
 * Pairs a template's Guid id with its description; both are required contract members set only by
 * the constructor.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class ApiTemplate
	{
		public ApiTemplate(Guid id, string description)
		{
			Id = id;
			Description = description;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = true)]
		public string Description { get; }
	}
}

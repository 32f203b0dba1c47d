/*
 * Identifies the template referenced by a CompoundOrderItem, by Guid and name; a null name throws
 * ArgumentNullException.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	[DataContract]
	public sealed class CompoundItemTemplate
	{
		public CompoundItemTemplate(Guid id, string name)
		{
			Id = id;
			Name = name ?? throw new ArgumentNullException(nameof(name));
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = true)]
		public string Name { get; }
	}
}

/*
 * Names a cancellation cause by id and name; the constructor rejects a null name but accepts an
 * empty one.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	[DataContract]
	public sealed class CancelCause
	{
		public CancelCause(Guid id, string name)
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

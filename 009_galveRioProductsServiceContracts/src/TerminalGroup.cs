/*
 * Immutable serializable id and name of a terminal group; a null name is rejected, and both
 * members are required.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.ProductsService.Contracts.Front
{
	[DataContract]
	public sealed class TerminalGroup
	{
		public TerminalGroup(Guid id, string name)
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

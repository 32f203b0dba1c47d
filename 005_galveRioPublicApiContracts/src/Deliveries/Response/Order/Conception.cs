/*
 * Identifies a conception by Guid, name and code. The constructor throws ArgumentNullException if
 * either string is null, so both required string members are always set.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	[DataContract]
	public sealed class Conception
	{
		public Conception(Guid id, string name, string code)
		{
			Id = id;
			Name = name ?? throw new ArgumentNullException(nameof(name));
			Code = code ?? throw new ArgumentNullException(nameof(code));
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = true)]
		public string Name { get; }

		[DataMember(IsRequired = true)]
		public string Code { get; }
	}
}

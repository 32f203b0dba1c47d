/*
 * Describes a deletion method with a required string id, an optional comment and a required
 * RemovalType. The constructor throws ArgumentNullException when the id or the removal type is
 * null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	/// <remarks>
	/// Назначен тип данных, чтобы не обфусцировался код.
	/// </remarks>
	[DataContract]
	public sealed class DeletionMethod
	{
		public DeletionMethod(
			string id,
			string comment,
			RemovalType removalType)
		{
			Id = id ?? throw new ArgumentNullException(nameof(id));
			Comment = comment;
			RemovalType = removalType ?? throw new ArgumentNullException(nameof(removalType));
		}

		[DataMember(IsRequired = true)]
		public string Id { get; }

		[DataMember(IsRequired = false)]
		public string Comment { get; }

		[DataMember(IsRequired = true)]
		public RemovalType RemovalType { get; }
	}
}

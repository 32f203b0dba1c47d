/*
 * Immutable description of a delivery service with an identifier, a required type, and an optional
 * name, cost and tax category.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
	[DataContract]
	public class DeliveryService
	{
		public DeliveryService([System.Diagnostics.CodeAnalysis.NotNull] Guid id, [System.Diagnostics.CodeAnalysis.NotNull] string type,
			string name, decimal? cost, [CanBeNull] TaxCategory taxCategory)
		{
			Id = id;
			// ProductId is an obsolete alias that always receives the same value as Id, so both
			// serialize identically.
			ProductId = id;
			// A null type throws ArgumentNullException. Name, cost and tax category may be null
			// and are then omitted from output.
			Type = type ?? throw new ArgumentNullException(nameof(type));
			Name = name;
			Cost = cost;
			TaxCategory = taxCategory;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; }
		
		[Obsolete("Use Id property instead.")]
		[DataMember(IsRequired = true)]
		public Guid ProductId { get; }

		[DataMember(IsRequired = true)]
		public string Type { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string Name { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public decimal? Cost { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public TaxCategory TaxCategory { get; }
	}
}

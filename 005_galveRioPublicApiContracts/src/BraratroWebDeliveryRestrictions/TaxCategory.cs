/*
 * Immutable tax category with an id, a required name and a decimal percentage, referenced
 * optionally by DeliveryService.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
	[DataContract]
	public class TaxCategory
	{
		public TaxCategory([System.Diagnostics.CodeAnalysis.NotNull] Guid id,
			[System.Diagnostics.CodeAnalysis.NotNull] string name, decimal percentage)
		{
			Id = id;
			// A null name throws ArgumentNullException, while an empty name is accepted;
			// Percentage is not range-checked.
			Name = name ?? throw new ArgumentNullException(nameof(name));
			Percentage = percentage;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = true)]
		public string Name { get; }

		[DataMember(IsRequired = true)]
		public decimal Percentage { get; }
	}
}

/*
 * Names one product, optionally one of its sizes, and the balance to record when that product is
 * added to the stop list.
 */
using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.StopLists
{
	/// <summary>
	/// Товар, добавляемый в стоп-лист.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class AddProductsToStopListItem
	{
		/// <summary>
		/// Nothing is validated. Balance is a decimal with no range check, so zero or negative
		/// values are stored as given.
		/// </summary>
		public AddProductsToStopListItem(Guid productId, Guid? sizeId, decimal balance)
		{
			ProductId = productId;
			// A null SizeId is allowed because the member is optional. It then refers to the
			// product without a specific size.
			SizeId = sizeId;
			Balance = balance;
		}

		/// <summary>
		/// Идентификатор номенклатурной позиции.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid ProductId { get; }

		/// <summary>
		/// Идентификатор размера блюда.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public Guid? SizeId { get; }

		/// <summary>
		/// Остаток товара.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public decimal Balance { get; }
	}
}

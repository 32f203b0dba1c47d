using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.StopLists
{
	/// <summary>
	/// Номенклатурная позиция в стоп-листе.
	/// </summary>
	[DataContract, PublicVisibility, UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class StopListItem
	{
		/// <summary>
		/// Nothing is checked: Balance may be zero or negative and Sku may be null.
		/// </summary>
		public StopListItem(decimal balance, Guid productId, Guid? sizeId, string sku, DateTime? dateAdd)
		{
			Balance = balance;
			ProductId = productId;
			SizeId = sizeId;
			Sku = sku;
			// SizeId, Sku and DateAdd have EmitDefaultValue false, so they are left out of the
			// output when null.
			DateAdd = dateAdd;
		}

		/// <summary>
		/// Остаток товара.
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Balance { get; }

		/// <summary>
		/// ОИД позиции меню.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid ProductId { get; }

		/// <summary>
		/// Идентификатор размера блюда.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public Guid? SizeId { get; }

		/// <summary>
		/// Артикул позиции.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string Sku { get; }

		/// <summary>
		/// Время добавления товара в стоп-лист.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public DateTime? DateAdd { get; }
	}
}

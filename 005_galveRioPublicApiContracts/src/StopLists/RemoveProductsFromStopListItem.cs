/*
 * Identifies one product, and optionally one of its sizes, to take off the stop list. Its member
 * docs are inherited from OrderItem, and unlike the item used for adding it carries no balance.
 */
using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.StopLists
{
	/// <summary>
	/// Позиция в запросе для удаления из стоп-листа выбранных позиций.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class RemoveProductsFromStopListItem
	{
		/// <summary>
		/// There are no checks, so an empty product Guid or a null size is stored as passed.
		/// </summary>
		public RemoveProductsFromStopListItem(Guid productId, Guid? sizeId)
		{
			ProductId = productId;
			// A null SizeId is allowed because the member is optional.
			SizeId = sizeId;
		}

		/// <summary>
		/// <inheritdoc cref="OrderItem.ProductId"/>
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid ProductId { get; }

		/// <summary>
		/// <inheritdoc cref="OrderItem.SizeId"/>
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public Guid? SizeId { get; }
	}
}

/*
 * Plain list of kitchen order entries without revision or correlation data. A null array throws,
 * while an empty array is a valid empty result.
 */
using System;
using System.Runtime.Serialization;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Internal.KitchenOrders
{
	[DataContract]
	public class KitchenOrdersResponse
	{
		public KitchenOrdersResponse([NotNull] KitchenOrderInfo[] kitchenOrders)
		{
			KitchenOrders = kitchenOrders ?? throw new ArgumentNullException(nameof(kitchenOrders));
		}

		[DataMember(IsRequired = true)]
		public KitchenOrderInfo[] KitchenOrders { get; }
	}
}

using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Print;

namespace Brarovo.Front.Api.KDSBalancerPlugin
{
	/// <summary>
	/// Builds the documents the KDS terminals print: the pick list of a whole kitchen order, and a grill
	/// slip for each of its items.
	/// </summary>
	public static class PrintDocumentGenerator
	{
		/// <summary>
		/// Order number, queue and table section, then each live item with its amount and modifiers.
		/// </summary>
		public static Document GeneratePickListDocument(IKitchenOrder kitchenOrder, IProductTagGroup smartGrill, string queueName)
		{
			return new Document()
			{
				Markup = new XElement("doc",
					new XElement("line", "Заказ №" + kitchenOrder.Number),
					new XElement("line", "Очередь: " + queueName),
					new XElement("line", "Зал: " + kitchenOrder.Table?.RestaurantSection?.Name),
					kitchenOrder.Items.Where(a => !a.Deleted).SelectMany(ItemLines))
			};
		}

		/// <summary>
		/// One slip per item, deleted items included: their slip tells the kitchen the item is cancelled.
		/// </summary>
		public static IEnumerable<(Document, IKitchenOrderCookingItem)> GenerateSpecGrillDocument(IKitchenOrder kitchenOrder, IProductTagGroup smartGrill, IProductTagGroup printGrillSlip, string ktNumber, string queueName)
		{
			return kitchenOrder.Items.Select(item => (new Document()
			{
				Markup = new XElement("doc",
					new XElement("line", ktNumber),
					new XElement("line", "Заказ №" + kitchenOrder.Number),
					new XElement("line", "Очередь: " + queueName),
					item.Deleted ? new XElement("line", "ОТМЕНА") : null,
					ItemLines(item))
			}, item)).ToList();
		}

		private static IEnumerable<XElement> ItemLines(IKitchenOrderCookingItem item)
		{
			var product = item as IKitchenOrderProductItem;
			yield return new XElement("line", product?.Product.Name + " x " + product?.Amount);
			foreach (var mod in product?.Modifiers.Where(a => !a.Deleted) ?? Enumerable.Empty<IKitchenOrderModifierItem>())
			{
				yield return new XElement("line", "  + " + mod.Product.Name + " x " + mod.Amount);
			}
		}
	}
}

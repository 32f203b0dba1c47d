/*
 * Keeps the amount of configured coperto products in an order in step with its guest count. It
 * reacts to screen changes, order updates, bill printing, navigation to payment, a panel button
 * and child-order creation. The entry points screen out cases such as delivery orders, an inactive
 * or invalid config, already printed orders or the default table, each checking its own subset.
 * They then call TryEditOrder with a CopertoEditMode that decides which popups appear and whether
 * a cancel throws. TryEditOrder treats a root order and its child orders (tracked in two static
 * caches) as one chain and totals guests and coperto items across it. SelectCoperto picks target
 * counts, and EditCopertos applies them to the current order in one edit session, deleting before
 * adding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Brarovo.Front.Api.Coperto.Extensions;
using Brarovo.Front.Api.Coperto.Resources;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Screens;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Editors;
using Brarovo.Front.Api.Editors.Stubs;
using Brarovo.Front.Api.Exceptions;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api.Coperto
{
	/// <summary>
	/// Механизм обновления кол-ва копертов и подобного. Обновляет копертовые позиции в официанткомпе
	/// </summary>
	internal static class OrderUpdater
	{
		/// <summary>
		/// Maps a root order id to the ids of its chain. The list starts with the root itself,
		/// followed by each child in the order OnChildOrderCreated saw them. Only root ids are keys
		/// here.
		/// </summary>
		private static readonly Dictionary<Guid, List<Guid>> ParentToChildOrdersCache = new Dictionary<Guid, List<Guid>>();
		/// <summary>
		/// Maps each child order id to its root order id. A child of a child still points straight
		/// at the first root, so a single lookup finds the whole chain.
		/// </summary>
		private static readonly Dictionary<Guid, Guid> ChildToParentOrderCache = new Dictionary<Guid, Guid>();

		/// <summary>
		/// Snapshot of the order open on the order edit screen, or null on any other screen.
		/// OrderChanged compares incoming updates against it to detect guest and table changes,
		/// then replaces it with a reloaded copy.
		/// </summary>
		private static IOrder CurrentOrder;

		/// <summary>
		/// Добавляет копертовые блюда ДО открытия экрана печати счета
		/// </summary>
		/// <param name="order">Заказ</param>
		/// <param name="os">IOperationService</param>
		/// <param name="vm">IViewManager</param>
		public static void OnBeforeOrderBill(IOrder order,  IOperationService os, IViewManager vm)
		{
			if(vm == null)
				return; // без IViewManager показать окна невозможно

			if(order is IDeliveryOrder)
				return;

			if(!ConfigService.Config.IsActive || !ConfigService.Config.IsValid)
				return;

			// When DefaultTable is null the right side is null and the comparison is false, so no
			// order is skipped by this check.
			if(order.Tables[0].Id == ConfigService.Config.DefaultTable?.Id) // ожидание заказа с самовывоза
				return;

			// In OrderBilling mode TryEditOrder throws OperationCanceledException when the
			// selection is cancelled or the config changed. That exception is not caught here and
			// reaches the caller.
			TryEditOrder(order, os, vm, CopertoEditMode.OrderBilling);
		}

		/// <summary>
		/// Добавляет копертовые блюда ДО открытия экрана оплаты
		/// </summary>
		/// <param name="order">Заказ</param>
		/// <param name="os">IOperationService</param>
		/// <param name="vm">IViewManager</param>
		public static void OnNavigatingToPaymentScreen(IOrder order, IOperationService os, IViewManager vm)
		{
			if(order.Status != OrderStatus.New) // проверяем, не пропечатан ли заказ для блюд "приготовить"
				return;
			 
			if(order is IDeliveryOrder)
				return;

			if(!ConfigService.Config.IsActive || !ConfigService.Config.IsValid)
				return;

			if(order.Tables[0].Id == ConfigService.Config.DefaultTable?.Id) // ожидание заказа с самовывоза
				return;

			// In PaymentScreenNavigating mode a cancelled selection, a changed config or an
			// impossible deletion raises OperationCanceledException out of this call.
			TryEditOrder(order, os, vm, CopertoEditMode.PaymentScreenNavigating);
		}

		/// <summary>
		/// Обработчик событий смены активного экрана
		/// </summary>
		/// <param name="screen">Текущий активный экран</param>
		public static void ScreenChanged(IScreen screen)
		{
			// CurrentOrder is set before any filter below, so OrderChanged still tracks printed or
			// pickup orders even though nothing is added for them here.
			if(screen is IOrderEditScreen editScreen)
			{
				// Запоминаем текущий заказ, чтобы отслеживать его изменения
				CurrentOrder = editScreen.Order;

				if(editScreen.Order.Status != OrderStatus.New) // проверяем, не пропечатан ли заказ для блюд "приготовить"
					return;

				if(editScreen.Order.Tables[0].Id == ConfigService.Config.DefaultTable?.Id)
					return; // ожидаени заказа на самовывоз

				// Only an empty order gets coperto items automatically on screen entry. Reopening
				// an order that already has items does nothing.
				if(editScreen.Order.Items.Count != 0)
					return; // копертные блюда добавляем только в пустой заказ

				var mode = CopertoEditMode.OrderCreating;
				try
				{
					// The callback checks the id because the order it receives may not be the one
					// this screen was opened with. In that case nothing is edited.
					PluginContext.Operations.TryEditCurrentOrder(x =>
					{
						if(editScreen.Order.Id != x.order.Id)
							return;

						TryEditOrder(x.order, x.os, x.vm, mode);
					});
				}
				catch(NotSupportedException ex)
				{
					PluginContext.Log.Warn($"Cannot edit coperto by {mode}: {ex.Message}");
				}
				catch(OperationCanceledException ex)
				{
					PluginContext.Log.Warn($"Cannot edit coperto by {mode}: {ex.Message}");
				}
			}
			else
				CurrentOrder = null;
		}

		/// <summary>
		/// Обработчки события изменения заказа. Добавляет копертовые блюда
		/// </summary>
		/// <param name="orderEventArgs">Аргументы события изменения заказа</param>
		public static void OrderChanged(EntityChangedEventArgs<IOrder> orderEventArgs)
		{
			// The local copy keeps the pre-update snapshot for the comparisons below. CurrentOrder
			// itself can be replaced by ScreenChanged while the edit runs.
			IOrder currentOrder = CurrentOrder;
			switch(orderEventArgs.EventType)
			{
				case EntityEventType.OnRemove:
					// Only a root order id has an entry in ParentToChildOrdersCache. Removing a
					// root drops its whole chain from both caches, while removing a child changes
					// nothing.
					RemoveFromOrdersCache(orderEventArgs.Entity.Id);
					break;
				case EntityEventType.OnInsert:
					break;
				case EntityEventType.OnUpdate:
					// Only updates to the order tracked from the edit screen are handled. Updates
					// to other orders just leave the snapshot alone.
					if(currentOrder?.Id == orderEventArgs.Entity.Id)
					{
						CopertoEditMode? mode = null; // если mode == null, то окно не показываем 
						if(orderEventArgs.Entity.Status == OrderStatus.New) // проверяем, не пропечатан ли заказ для блюд "приготовить"
						{
							// проверяем, добавились ли гости/копертные блюда
							if(currentOrder.EstimatedGuestsCount != orderEventArgs.Entity.EstimatedGuestsCount || currentOrder.Guests.Count != orderEventArgs.Entity.Guests.Count)
							{
								// Example: the snapshot had 2 estimated guests and the update has
								// 3 → GuestsAdding; 3 → 2 with the same Guests count →
								// GuestsDeleting. An increase in either count wins, and orders on
								// the default table get no mode.
								if(orderEventArgs.Entity.Tables[0].Id != ConfigService.Config.DefaultTable?.Id)
									mode = (orderEventArgs.Entity.EstimatedGuestsCount > currentOrder.EstimatedGuestsCount || orderEventArgs.Entity.Guests.Count > currentOrder.Guests.Count)
										? CopertoEditMode.GuestsAdding
										: CopertoEditMode.GuestsDeleting;
							}
							else
							{
								// Guest counts are unchanged, so the check turns to a table move.
								// The section lookups expect each table in at most one host
								// section; a table in none gives a null section id.
								Guid prevTableId = currentOrder.Tables[0].Id;
								Guid? prevSectionId = ConfigService.Config.HostSections.SingleOrDefault(s => s.Tables.Select(t => t.Id).Contains(prevTableId))?.Id;

								Guid newTableId = orderEventArgs.Entity.Tables[0].Id;
								Guid? newSectionId = ConfigService.Config.HostSections.SingleOrDefault(s => s.Tables.Select(t => t.Id).Contains(newTableId))?.Id;

								Guid? defaultTableId = ConfigService.Config.DefaultTable?.Id;
								// Example: moving between two tables of the same section sets no
								// mode. Moving to another section, or onto or off the default
								// table, sets OrderSectionChanging.
								if(prevTableId != newTableId && (prevTableId == defaultTableId || newTableId == defaultTableId || prevSectionId != newSectionId))
									mode = CopertoEditMode.OrderSectionChanging;
							}
						}

						if(mode != null)
						{
							// The non-nullable copy is what the callback captures, so the lambda
							// does not read the nullable mode.
							var localMode = mode.Value;
							try
							{
								PluginContext.Operations.TryEditCurrentOrder(x =>
								{
									if(currentOrder.Id != x.order.Id)
										return;

									TryEditOrder(x.order, x.os, x.vm, localMode);
								});
							}
							catch(NotSupportedException ex)
							{
								PluginContext.Log.Warn($"Cannot edit coperto by {localMode}: {ex.Message}");
							}
							catch(OperationCanceledException ex)
							{
								PluginContext.Log.Warn($"Cannot edit coperto by {localMode}: {ex.Message}");
							}
						}

						// The snapshot is reloaded even when no edit ran. This way the next update
						// is compared against the latest server state and not against a stale
						// guest count.
						Update(ref currentOrder); // КРИТИЧЕСКИ ВАЖНО обновлять заказ, если в нем что-то поменяли. Он "протухает". Именно на экране редактирования заказа официанткомпа это стулит. 
						// The reloaded copy is written back only if CurrentOrder still names this
						// order. A newer screen's order set meanwhile is not overwritten.
						if(CurrentOrder?.Id == orderEventArgs.Entity.Id)
							CurrentOrder = currentOrder;
					}
					break;
				default:
					// Any event type other than remove, insert or update is rejected with an
					// exception.
					throw new InvalidEnumArgumentException(nameof(orderEventArgs), (int)orderEventArgs.EventType, typeof(EntityEventType));
			}
		}

		/// <summary>
		/// Called with a child id, TryGetValue fails and both caches stay as they are.
		/// </summary>
		private static void RemoveFromOrdersCache(Guid orderId)
		{
			if(!ParentToChildOrdersCache.TryGetValue(orderId, out List<Guid> childOrders))
				return;

			ParentToChildOrdersCache.Remove(orderId);
			foreach(Guid childOrder in childOrders)
				ChildToParentOrderCache.Remove(childOrder);
		}

		public static void OnChildOrderCreated((IOrder parent, IOrder child, IOperationService os, IViewManager vm) state)
		{
			// Example: R splits into A, giving A→R and group [R, A]. When A then splits into B, A
			// is found as a child, so B→R and the group becomes [R, A, B].
			Guid rootOrderId = ChildToParentOrderCache.TryGetValue(state.parent.Id, out Guid parentsParentId) ? parentsParentId : state.parent.Id;
			ChildToParentOrderCache[state.child.Id] = rootOrderId;
			if(!ParentToChildOrdersCache.TryGetValue(rootOrderId, out List<Guid> group))
				ParentToChildOrdersCache[rootOrderId] = group = new List<Guid>{ rootOrderId };

			group.Add(state.child.Id);
		}

		/// <summary>
		/// Редактирование заказа по нажатию на кнопку на панели
		/// </summary>
		/// <param name="order">Заказ</param>
		/// <param name="os">IOperationService</param>
		/// <param name="vm">IViewManager</param>
		public static void ButtonClicked(IOrder order, IOperationService os, IViewManager vm)
		{
			// Unlike the event handlers, each rejection here shows a popup as well as a log entry.
			// The default-table check is not applied to button presses.
			const CopertoEditMode mode = CopertoEditMode.ButtonClicking;

			if(!ConfigService.Config.IsActive)
			{
				PluginContext.Log.Info($"{mode}: CopertoPlugin is inactive.");
				vm.ShowOkPopup(CopertoResources.Coperto, CopertoResources.CopertoPluginInactiveCheckSettings);
				return;
			}

			if(!ConfigService.Config.IsValid)
			{
				PluginContext.Log.Info($"{mode}: CopertoPlugin config is invalid.");
				vm.ShowOkPopup(CopertoResources.Coperto, CopertoResources.CopertoPluginSettingsInvalid);
				return;
			}

			if(order.Status != OrderStatus.New)
			{
				PluginContext.Log.Info($"{mode}: Order #{order.Number} ({order.Id}) prechequed. Ignore coperto editing.");
				vm.ShowOkPopup(CopertoResources.Coperto, CopertoResources.OrderPrechequed);
				return;
			}

			if(order is IDeliveryOrder)
			{
				PluginContext.Log.Info($"{mode}: Order #{order.Number} ({order.Id}) is delivery order. Ignore coperto editing.");
				vm.ShowOkPopup(CopertoResources.Coperto, CopertoResources.OrderIsDelivery);
				return;
			}

			TryEditOrder(order, os, vm, mode);
		}

		/// <summary>
		/// Основной метод логики добавления копертов
		/// </summary>
		/// <param name="order">Заказ</param>
		/// <param name="os">IOperationService</param>
		/// <param name="vm">IViewManager</param>
		/// <param name="mode">Способ редактирования заказа</param>
		private static void TryEditOrder(IOrder order, IOperationService os, IViewManager vm, CopertoEditMode mode)
		{
			// This list is captured before any popup. It is compared with a fresh read of the
			// config after SelectCoperto returns, to detect settings that changed while the user
			// was choosing.
			IList<IProduct> configCopertos = ConfigService.Config.Products;
			// Chain ids: a child uses its root's whole group, a root uses its own group, and an
			// order in neither cache stands alone.
			HashSet<Guid> orderIdsInChain = ChildToParentOrderCache.TryGetValue(order.Id, out Guid parentOrderId)
				? ParentToChildOrdersCache[parentOrderId].ToHashSet()
				: ParentToChildOrdersCache.TryGetValue(order.Id, out List<Guid> childOrderIds)
					? new HashSet<Guid>(childOrderIds)
					: new HashSet<Guid> { order.Id };
			IOrder[] chainOrders = PluginContext.Operations.GetOrders(false, true)
				.Where(x => orderIdsInChain.Contains(x.Id))
				.ToArray();

			// Coperto items of every order in the chain are grouped by product, and each group
			// carries the summed amount and its items.
			var orderCopertosGrouped = chainOrders.SelectMany(x => x.GetCopertoProductItems(configCopertos)).ToArray()
				.GroupBy(item => item.Product)
				.Select(items => (Coperto: items.Key, Amount: items.Sum(i => i.Amount), OrderItems: items.ToList()))
				.ToArray();

			// When no group has a fractional item, FirstOrDefault returns the default tuple, whose
			// Coperto is null. The null check below relies on that.
			var fractionalOrderProduct = orderCopertosGrouped.FirstOrDefault(g => g.OrderItems.Any(item => item.Amount != Math.Round(item.Amount)));
			IProduct fractionalCoperto = fractionalOrderProduct.Coperto;

			// Example: an item with amount 1.5 stops all editing for the chain. Only the button
			// mode shows this to the user.
			if(fractionalCoperto != null)
			{
				PluginContext.Log.Warn($"{mode}: Order #{order.Number} ({order.Id}) has coperto product “{fractionalCoperto.Name}” with fractional amount. Total group amount = {fractionalOrderProduct.Amount}. Only integer amount supported.");

				if(mode == CopertoEditMode.ButtonClicking)
					vm.ShowOkPopup(CopertoResources.Coperto, string.Format(CopertoResources.CopertoFractionalAmount, order.Number, fractionalCoperto.Name));

				return;
			}

			int totalEstimatedGuestsCount = chainOrders.Sum(x => x.EstimatedGuestsCount);
			// The decimal sum is truncated to int. This is exact here because fractional amounts
			// were rejected above.
			int totalOrderCopertosCount = (int)orderCopertosGrouped.Sum(group => group.Amount);

			// Equal totals need no change when guests are created, added or deleted. Billing and
			// payment skip only when AdditionalCheckBeforePayment is off. ButtonClicking and
			// OrderSectionChanging always continue to the selection.
			if(totalOrderCopertosCount == totalEstimatedGuestsCount && mode.In(CopertoEditMode.OrderCreating, CopertoEditMode.GuestsAdding, CopertoEditMode.GuestsDeleting))
				return;

			if(totalOrderCopertosCount == totalEstimatedGuestsCount && mode.In(CopertoEditMode.OrderBilling, CopertoEditMode.PaymentScreenNavigating) && !ConfigService.Config.AdditionalCheckBeforePayment)
				return;

			// The section comes from the order's first table. It is null when that table is in no
			// host section, and then the price-list filter keeps every configured product.
			IRestaurantSection section = ConfigService.Config.HostSections.SingleOrDefault(s => s.Tables.Select(t => t.Id).Contains(order.Tables[0].Id));
			IList<IProduct> configCopertosViaPriceList = GetCopertoProductsViaPriceList(configCopertos, section);

			// Checks whether this order is merged into another one (GroupOrderId set) or another
			// chain order is merged into it.
			if(order.GroupOrderId.HasValue || chainOrders.Any(x => x.GroupOrderId == order.Id)) // Нельзя менять копертное блюдо для объединяемых столов
				return;

			// With nothing to offer in this section and nothing in the chain to remove, there is
			// no edit possible.
			if(configCopertosViaPriceList.Count == 0 && orderCopertosGrouped.Length == 0)
			{
				PluginContext.Log.Warn($"{mode}: Cannot edit coperto items for order #{order.Number} ({order.Id}). There are no coperto products included in menu for section “{section?.Name}”.");
				if(mode == CopertoEditMode.ButtonClicking)
					vm.ShowOkPopup(CopertoResources.Coperto, string.Format(CopertoResources.CopertoExcludedFromSale, section?.Name));

				return;
			}

			// A null selection means the user cancelled or SelectCoperto chose to change nothing.
			// Billing and payment turn that into a cancellation of their own operation.
			IReadOnlyCollection<(IProduct, int)> selectedCopertos = SelectCoperto(vm, mode, section, totalEstimatedGuestsCount, totalOrderCopertosCount, configCopertosViaPriceList, orderCopertosGrouped);
			if(selectedCopertos == null)
			{
				if(mode.In(CopertoEditMode.OrderBilling, CopertoEditMode.PaymentScreenNavigating))
					throw new OperationCanceledException(CopertoResources.CopertoSelectionCanceled);

				return;
			}

			// The config is re-read after the popup. If the section's allowed products differ from
			// what the user was shown, the selection is discarded.
			IList<IProduct> actualConfigCopertosViaPriceList = GetCopertoProductsViaPriceList(ConfigService.Config.Products, section);
			if(!configCopertosViaPriceList.SetEqual(actualConfigCopertosViaPriceList))
			{
				PluginContext.Log.Warn($"{mode}: Cannot edit coperto items for order #{order.Number} ({order.Id}). The list of actual config copertos changed.");

				if(mode != CopertoEditMode.OrderBilling)
					vm.ShowErrorPopup(CopertoResources.ConfigCopertosChanged);

				if(mode.In(CopertoEditMode.OrderBilling, CopertoEditMode.PaymentScreenNavigating))
					throw new OperationCanceledException(CopertoResources.ConfigCopertosChanged);

				return;
			}

			// The selection holds totals for the whole chain; this order's share is what the other orders of the
			// chain do not already hold of each product.
			selectedCopertos = selectedCopertos.Select(s => (s.Item1, Math.Max(0, s.Item2 - (int)chainOrders.Where(x => x.Id != order.Id).SelectMany(x => x.GetCopertoProductItems(configCopertos)).Where(item => item.Product.Id == s.Item1.Id).Sum(item => item.Amount)))).ToList();

			// Example for the share above: the chain target for product P is 5 and the other chain
			// orders hold 3, so this order's target becomes 2. If they held 6, the target is
			// clamped to 0.
			try
			{
				Update(ref order); // Важно, что другая касса могла повлиять на данные заказа (напрример, перенесла стол). Поэтому обновляем данные прямо перед изменением заказа.
				EditCopertos(order, section, os, vm, mode, configCopertos, configCopertosViaPriceList, selectedCopertos);
			}
			catch(EntityModifiedException ex)
			{
				// On the main terminal a concurrent modification is rethrown. Elsewhere the order
				// is reloaded and the edit is tried once more, and a second failure propagates.
				if(PluginContext.Operations.GetHostTerminalSettings().IsMainTerminal)
					throw;

				PluginContext.Log.Warn($"{mode}: Order #{order.Number} ({order.Id}) modified. Reloading and trying again.{Environment.NewLine}{ex.Message}");
				Update(ref order); // Важно, что другая касса могла повлиять на данные заказа (напрример, перенесла стол). Поэтому обновляем данные прямо перед изменением заказа.
				EditCopertos(order, section, os, vm, mode, configCopertos, configCopertosViaPriceList, selectedCopertos);
			}
		}

		/// <summary>
		/// The targets are totals for this order alone. Each selected product is paired with this
		/// order's group of items of the same product id, and those pairs drive both the deletions
		/// and the additions.
		/// </summary>
		private static void EditCopertos(IOrder order, IRestaurantSection orderSection, IOperationService os, IViewManager vm, CopertoEditMode mode, IList<IProduct> configCopertos, IList<IProduct> configCopertosViaPriceList, IReadOnlyCollection<(IProduct coperto, int count)> selectedCopertos)
		{
			IReadOnlyCollection<IOrderProductItem> copertosInCurrentOrder = order.GetCopertoProductItems(configCopertos);
			var orderCopertosGrouped = copertosInCurrentOrder
				.GroupBy(item => item.Product)
				.Select(items => (Coperto: items.Key, Amount: items.Sum(i => i.Amount), OrderItems: items.ToList()))
				.ToList();

			var orderCopertoGroupToSelectedCoperto = selectedCopertos.LeftOuterJoin(orderCopertosGrouped, x => x.coperto.Id, x => x.Coperto.Id).ToList();

			// Every deletion and addition below goes into this one session, and the session is
			// submitted once at the end.
			IEditSession editSession = os.CreateEditSession();
			// Per-guest coperto totals. DeleteCopertos lowers them as it removes items, so
			// AddCopertos can tell which guests are left without any coperto.
			Dictionary<IOrderGuestItem, decimal> guestToCopertoCount = copertosInCurrentOrder.GroupBy(x => x.Guest).ToDictionary(key => key.Key, value => value.Sum(item => item.Amount));

			// удаляем лишние копертные блюда
			if(!DeleteCopertos(order, orderSection, vm, mode, editSession, configCopertosViaPriceList, orderCopertoGroupToSelectedCoperto, guestToCopertoCount))
				return;

			// добавляем отсутствующие копертные блюда
			AddCopertos(order, editSession, orderCopertoGroupToSelectedCoperto, guestToCopertoCount);

			// An edit that needed no change, or a deletion that stopped early, submits nothing.
			if(!editSession.HasChanges)
				return;

			try
			{
				// Changes are submitted with credentials obtained from the plugin PIN.
				os.SubmitChanges(editSession, os.GetCredentials());
			}
			catch(CannotAddInactiveProductException)
			{
				// A short notification is shown, and the exception is still rethrown to the
				// caller.
				PluginContext.Operations.AddNotificationMessage(CopertoResources.CopertoSelectionFailed, "CopertoPlugin", TimeSpan.FromSeconds(2));
				throw; // стол могли перенести только что
			}
		}

		/// <summary>
		/// Handles each pair whose target is below the order's current amount and removes the
		/// difference. Unprinted items are removed first. Printed items are deleted through a
		/// removal type without write-off. Returns false when it cannot go on, and then
		/// EditCopertos submits nothing.
		/// </summary>
		private static bool DeleteCopertos(IOrder order, IRestaurantSection orderSection, IViewManager vm, CopertoEditMode mode, IEditSession editSession, IList<IProduct> configCopertosViaPriceList, IReadOnlyList<((IProduct coperto, int count) selectedCoperto, (IProduct coperto, decimal amount, List<IOrderProductItem> OrderItems) OrderCopertoGroup)> selectedCopertosToOrderCopertos, Dictionary<IOrderGuestItem, decimal> guestToCopertoCount)
		{
			foreach(((IProduct coperto, int count) selectedCoperto, (IProduct coperto, decimal amount, List<IOrderProductItem> OrderItems) orderCopertosGroup) in selectedCopertosToOrderCopertos)
			{
				if(selectedCoperto.count >= orderCopertosGroup.amount)
					continue;

				decimal amountDiff = orderCopertosGroup.amount - selectedCoperto.count;
				// Items with no PrintTime are unprinted and can be deleted or resized freely. The
				// other items need DeletePrintedOrderItems.
				orderCopertosGroup.OrderItems.Split(orderItem => orderItem.PrintTime == null, out List<IOrderProductItem> nonPrintedOrderItems, out List<IOrderProductItem> printedOrderItems);
				decimal nonPrintedAmount = nonPrintedOrderItems.Sum(x => x.Amount);
				decimal printedAmount = printedOrderItems.Sum(x => x.Amount);
				// Example: diff 3 with unprinted items of 2 and 2. The larger-first loop deletes
				// one 2 (diff 1), then resizes the other from 2 to 1.
				if(nonPrintedAmount >= amountDiff)
				{
					// Сначала удаляем не пропечатанные позиции
					foreach(IOrderProductItem nonPrintedOrderItem in nonPrintedOrderItems.OrderByDescending(x => x.Amount))
					{
						if(amountDiff == decimal.Zero)
							break;

						if(nonPrintedOrderItem.Amount > amountDiff)
						{
							editSession.ChangeOrderCookingItemAmount(nonPrintedOrderItem.Amount - amountDiff, nonPrintedOrderItem, order);
							guestToCopertoCount[nonPrintedOrderItem.Guest] -= amountDiff;
							amountDiff = decimal.Zero;
							break;
						}

						editSession.DeleteOrderItem(order, nonPrintedOrderItem);
						guestToCopertoCount[nonPrintedOrderItem.Guest] -= nonPrintedOrderItem.Amount;
						amountDiff -= nonPrintedOrderItem.Amount;
					}

					continue;
				}

				IReadOnlyList<IRemovalType> activeRemovalTypes = PluginContext.Operations.GetActiveRemovalTypes();
				// Printed items are removed only with an active removal type whose write-off type
				// is WithoutReason.
				IRemovalType writeoffWithoutReason = activeRemovalTypes.FirstOrDefault(rt => rt.WriteoffType.Equals(WriteoffType.WithoutReason));
				if(writeoffWithoutReason == null)
				{
					PluginContext.Log.Warn($"{mode}: Order #{order.Number} ({order.Id}) has printed coperto products to delete. There is no removal type to delete printed coperto products without write-off.");
					// OrderBilling shows no error popup here, but it still gets the exception
					// below, like payment navigation.
					if(mode != CopertoEditMode.OrderBilling)
						vm.ShowErrorPopup(CopertoResources.NoRemovalTypeToDeleteCoperto);

					if(mode.In(CopertoEditMode.OrderBilling, CopertoEditMode.PaymentScreenNavigating))
						throw new OperationCanceledException(CopertoResources.NoRemovalTypeToDeleteCoperto);

					return false;
				}

				WriteoffOptions writeoffOptions = WriteoffOptions.WithoutWriteoff(writeoffWithoutReason);

				// The diff equals everything present, so all items of this product are removed,
				// unprinted ones as plain deletions.
				if(printedAmount + nonPrintedAmount == amountDiff)
				{
					// Удаляем все копертные блюда
					nonPrintedOrderItems.ForEach(x =>
					{
						editSession.DeleteOrderItem(order, x);
						guestToCopertoCount[x.Guest] -= x.Amount;
					});

					editSession.DeletePrintedOrderItems(CopertoResources.CopertoDeletionComment, writeoffOptions, order, printedOrderItems);
					printedOrderItems.ForEach(x => guestToCopertoCount[x.Guest] -= x.Amount);
				}
				else
				{
					// Ищем пропечатанную позицию с количеством, равным удаляемому
					IOrderProductItem sameAmountPrintedOrderItem = printedAmount > amountDiff ? printedOrderItems.FirstOrDefault(x => x.Amount == amountDiff) : null;
					if(sameAmountPrintedOrderItem != null)
					{
						editSession.DeletePrintedOrderItems(CopertoResources.CopertoDeletionComment, writeoffOptions, order, new[] { sameAmountPrintedOrderItem });
						guestToCopertoCount[sameAmountPrintedOrderItem.Guest] -= sameAmountPrintedOrderItem.Amount;
					}
					else
					{
						// Printed items are deleted largest first until the diff is covered.
						// Example: diff 3, unprinted 1, printed 2 and 2. Deleting 2 leaves diff 1,
						// deleting the next 2 gives diff -1, and the overshoot is returned by
						// resizing the unprinted item from 1 to 2.
						foreach(IOrderProductItem printedOrderItem in printedOrderItems.OrderByDescending(x => x.Amount))
						{
							if(amountDiff == decimal.Zero)
								break;

							editSession.DeletePrintedOrderItems(CopertoResources.CopertoDeletionComment, writeoffOptions, order, new[] { printedOrderItem });
							guestToCopertoCount[printedOrderItem.Guest] -= printedOrderItem.Amount;
							amountDiff -= printedOrderItem.Amount;
							if(amountDiff < decimal.Zero)
							{
								if(nonPrintedAmount > decimal.Zero) // значит что необходимо увеличить кол-во у непропечатанной позиции, есть удаление с избытком
								{
									IOrderProductItem nonPrintedOrderItem = nonPrintedOrderItems.First();
									editSession.ChangeOrderCookingItemAmount(nonPrintedOrderItem.Amount - amountDiff, nonPrintedOrderItem, order);
									guestToCopertoCount[nonPrintedOrderItem.Guest] -= amountDiff;
									amountDiff = decimal.Zero;
								}
								else // значит что необходимо добавить копертное блюдо с количеством = -amountDiff, есть удаление с избытком
								{
									// With no unprinted item, the overshoot is added back as a new
									// item for the first guest. This is only possible while the
									// product is still in the section's price list.
									IProduct defaultCoperto = configCopertosViaPriceList.SingleOrDefault(x => x.Id == printedOrderItem.Product.Id);
									if(defaultCoperto == null)
									{
										PluginContext.Log.Warn($"{mode}: Order #{order.Number} ({order.Id}) has inactive printed order item “{printedOrderItem.Product.Name}” to decrease.");
										if(mode != CopertoEditMode.OrderBilling)
											vm.ShowErrorPopup(string.Format(CopertoResources.CannotDecreasePrintedCopertoExcludedFromSale, order.Number, printedOrderItem.Product.Name, printedOrderItem.Amount, orderSection?.Name));

										if(mode.In(CopertoEditMode.OrderBilling, CopertoEditMode.PaymentScreenNavigating))
											throw new OperationCanceledException(string.Format(CopertoResources.CannotDecreasePrintedCopertoExcludedFromSale, order.Number, printedOrderItem.Product.Name, printedOrderItem.Amount, orderSection?.Name));

										return false;
									}

									editSession.AddOrderProductItem(-amountDiff, defaultCoperto, order, order.Guests.First(), null, OrderItemCourse.DefaultForOrderItem);
									// The first guest may have no entry yet, in which case the
									// count starts from 0.
									guestToCopertoCount.TryGetValue(order.Guests.First(), out decimal firstGuestCopertoCount);
									guestToCopertoCount[order.Guests.First()] = firstGuestCopertoCount - amountDiff;
									amountDiff = decimal.Zero;
								}

								break;
							}
						}
					}
				}

				if(amountDiff > decimal.Zero && nonPrintedAmount >= amountDiff)
				{
					// Удаляем не пропечатанные позиции
					foreach(IOrderProductItem nonPrintedOrderItem in nonPrintedOrderItems)
					{
						if(amountDiff == decimal.Zero)
							break;

						if(nonPrintedOrderItem.Amount > amountDiff)
						{
							editSession.ChangeOrderCookingItemAmount(nonPrintedOrderItem.Amount - amountDiff, nonPrintedOrderItem, order);
							guestToCopertoCount[nonPrintedOrderItem.Guest] -= amountDiff;
							amountDiff = decimal.Zero;
							break;
						}

						editSession.DeleteOrderItem(order, nonPrintedOrderItem);
						guestToCopertoCount[nonPrintedOrderItem.Guest] -= nonPrintedOrderItem.Amount;
						amountDiff -= nonPrintedOrderItem.Amount;
					}
				}
			}

			return true;
		}

		// ДОБАВЛЕНИЕ НУЖНЫХ КОПЕРТОВ
		private static void AddCopertos(IOrder order, IEditSession editSession, IReadOnlyList<((IProduct coperto, int count) selectedCoperto, (IProduct coperto, decimal amount, List<IOrderProductItem> OrderItems) OrderCopertoGroup)> selectedCopertosToOrderCopertos, Dictionary<IOrderGuestItem, decimal> guestToCopertoCount)
		{
			// Guests whose coperto total is not positive. They are sorted by Rank and pushed in
			// that order, so Pop yields the highest Rank first.
			var guestsWithoutCoperto = new Stack<IOrderGuestItem>(order.Guests.Except(guestToCopertoCount.Where(kvp => kvp.Value > decimal.Zero).Select(kvp => kvp.Key)).OrderBy(guest => guest.Rank));
			// Pairs are processed from last to first. Guests without coperto are therefore handed
			// out to the later selected products first.
			for(int i = selectedCopertosToOrderCopertos.Count - 1; i >= 0; i--)
			{
				((IProduct coperto, int count) selectedCoperto, (IProduct coperto, decimal amount, List<IOrderProductItem> OrderItems) orderCopertosGroup) = selectedCopertosToOrderCopertos[i];
				if(selectedCoperto.count <= orderCopertosGroup.amount)
					continue;

				decimal amountDiff = selectedCoperto.count - orderCopertosGroup.amount;

				// добавляем недостающие копертные блюда. Сначала добавляем по одному копертному блюду гостям без копертов
				INewOrderProductItemStub firstGuestAddedCoperto = null;
				// Each guest without coperto gets one unit. Example: diff 3 with two such guests
				// leaves diff 1 for the step below.
				while(amountDiff > decimal.Zero && guestsWithoutCoperto.Count > 0)
				{
					IOrderGuestItem guestWithoutCoperto = guestsWithoutCoperto.Pop();
					--amountDiff; // важно вычесть 1, т.к. копертное блюдо добавлено в следующей строчке
					INewOrderProductItemStub addedCoperto = editSession.AddOrderProductItem(decimal.One, selectedCoperto.Item1, order, guestWithoutCoperto, null, OrderItemCourse.DefaultForOrderItem);
					if(guestWithoutCoperto == order.Guests.First())
						firstGuestAddedCoperto = addedCoperto;
				}

				// теперь пытаемся распихать в неснятые позиции
				if(amountDiff != decimal.Zero)
				{
					// The remainder goes to the first guest. It uses that guest's unprinted item
					// if one exists, otherwise the item just added for that guest (resized to 1 +
					// remainder), otherwise a new item.
					IOrderProductItem copertoNotBilled = orderCopertosGroup.OrderItems?.FirstOrDefault(orderItem => orderItem.PrintTime == null && orderItem.Guest == order.Guests.First());
					if(copertoNotBilled != null)
					{
						editSession.ChangeOrderCookingItemAmount(copertoNotBilled.Amount + amountDiff, copertoNotBilled, order);
					}
					else if(firstGuestAddedCoperto != null)
					{
						editSession.ChangeOrderCookingItemAmount(decimal.One + amountDiff, firstGuestAddedCoperto, order);
					}
					else
					{
						editSession.AddOrderProductItem(amountDiff, selectedCoperto.Item1, order, order.Guests.First(), null, OrderItemCourse.DefaultForOrderItem);
					}
				}
			}
		}

		/// <summary>
		/// Returns target totals per product for the whole chain, or null for cancel or no change.
		/// The rules are tried in order: automatic single product, no-op on section change, the
		/// section default product or a simple chooser on creation, a chooser on guest add, a
		/// direct target on guest delete, and finally the quantity popup.
		/// </summary>
		private static IReadOnlyCollection<(IProduct coperto, int count)> SelectCoperto(IViewManager vm, CopertoEditMode mode, IRestaurantSection orderSection,
			int guestsCount, int orderCopertosCount, IList<IProduct> configCopertosViaPriceList, IReadOnlyCollection<(IProduct Coperto, decimal Amount, List<IOrderProductItem> OrderItems)> orderCopertosGrouped)
		{
			// дефолтное кол-во копертов - кол-во гостей
			if(configCopertosViaPriceList.Count == 1 && guestsCount > orderCopertosCount && mode.In(CopertoEditMode.OrderCreating, CopertoEditMode.GuestsAdding))
			{
				// Example: 4 guests and 1 coperto in total, all of the only product P. The target
				// becomes 3 + 1 = 4 of P.
				int newCopertosCount = guestsCount - orderCopertosCount;
				newCopertosCount += (int)(orderCopertosGrouped.SingleOrDefault(x => x.Coperto.Id == configCopertosViaPriceList.Single().Id).Amount);
				IProduct selectedCoperto = configCopertosViaPriceList.Single();

				return new[] { (coperto: selectedCoperto, count: newCopertosCount) };
			}

			// After a table move where the only allowed product is already the one in the chain,
			// nothing needs to change.
			if(configCopertosViaPriceList.Count == 1 && orderCopertosGrouped.All(x => x.Coperto.Id == configCopertosViaPriceList.Single().Id) && mode == CopertoEditMode.OrderSectionChanging)
			{
				return null;
			}

			// When the section has no mapping, the default tuple's Item2 is null. A mapped product
			// counts only if it is also in the section's price list.
			IProduct defaultProduct = ConfigService.Config.SectionsToProducts.FirstOrDefault(x => x.Item1 == orderSection).Item2;
			if(defaultProduct != null)
				defaultProduct = configCopertosViaPriceList.SingleOrDefault(x => x.Id == defaultProduct.Id);

			// On creation with missing copertos, the section's default product is used without
			// asking. Otherwise a simple chooser is shown if configured. With neither, the flow
			// falls through to the quantity popup.
			if(mode == CopertoEditMode.OrderCreating && guestsCount > orderCopertosCount && configCopertosViaPriceList.Count > 0)
			{
				if(orderSection != null && defaultProduct != null)
				{
					int newCopertosCount = guestsCount - orderCopertosCount;
					newCopertosCount += (int)orderCopertosGrouped.SingleOrDefault(x => x.Coperto.Id == defaultProduct.Id).Amount;
					return new[] { (coperto: defaultProduct, count: newCopertosCount) };
				}

				if(ConfigService.Config.PopupTypeOnOrderCreate == CopertoPopupType.Simple)
				{
					// показываем меню выбора копертов на заказ
					int selectedIndex = vm.ShowChooserPopup(CopertoResources.SelectCopertoSimple, configCopertosViaPriceList.Select(x => x.Name).ToList(), -1, ButtonWidth.Double, null);
					// A result of -1 means the chooser was dismissed, which is treated as a
					// cancel.
					if(selectedIndex == -1)
						return null;

					// имеем необходимое кол-во копертов, добавляем их к блюдам
					IProduct product = configCopertosViaPriceList[selectedIndex];

					int newCopertosCount = guestsCount - orderCopertosCount;
					newCopertosCount += (int)orderCopertosGrouped.SingleOrDefault(x => x.Coperto.Id == product.Id).Amount;
					return new[] { (coperto: product, count: newCopertosCount) };
				}
			}

			if(mode == CopertoEditMode.GuestsAdding && guestsCount > orderCopertosCount && configCopertosViaPriceList.Count > 0 // кол-во копертов не уменьшили
				&& ConfigService.Config.PopupTypeOnGuestAdd == CopertoPopupType.Simple)
			{
				// показываем диалоговое окно
				int newCopertosCount = guestsCount - orderCopertosCount;
				// An index of -1 means the chooser opens with nothing preselected. IndexOf also
				// yields -1 if the default is not in the list.
				int defaultSelectedIndex = -1;
				if(orderSection != null && defaultProduct != null)
					defaultSelectedIndex = configCopertosViaPriceList.IndexOf(defaultProduct);

				int selectedIndex = vm.ShowChooserPopup(CopertoResources.SelectCopertoSimple, configCopertosViaPriceList.Select(x => x.Name).ToList(), defaultSelectedIndex, ButtonWidth.Double, null);
				if(selectedIndex == -1)
					return null;

				// имеем выбранное кол-во копертов, добавляем их к блюдам
				IProduct product = configCopertosViaPriceList[selectedIndex];

				newCopertosCount += (int)(orderCopertosGrouped.SingleOrDefault(x => x.Coperto.Id == product.Id).Amount);
				return new[] { (coperto: product, count: newCopertosCount) };
			}

			if(mode == CopertoEditMode.GuestsDeleting) // кол-во копертов уменьшили
			{
				// With a single product in the chain, the target is simply the new guest count of
				// that product, provided it is still on sale.
				if(guestsCount < orderCopertosCount && orderCopertosGrouped.Count == 1)
				{
					IProduct oneCoperto = configCopertosViaPriceList.SingleOrDefault(x => x.Id == orderCopertosGrouped.Single().Coperto.Id);
					if(oneCoperto != null)
						return new[] { (coperto: oneCoperto, count: guestsCount) };
				}

				// More guests than copertos under GuestsDeleting means no change is needed.
				if(guestsCount > orderCopertosCount)
					return null;
			}

			// показываем окно редактирования количества копертов
			IReadOnlyCollection<(IProduct Coperto, (IProduct Coperto, decimal Amount, List<IOrderProductItem> OrderItems) OrderCopertoGroup)> orderCopertos = configCopertosViaPriceList.FullOuterJoin(orderCopertosGrouped, x => x.Id, x => x.Coperto.Id).ToList();

			// Each row's own minimum is 0. Rows for products no longer in the price list are
			// capped at their current amount, so they can only go down. Billing and payment pass
			// the guest count as both bounds, e.g. 3 guests → min 3, max 3.
			int maximalQuantity = guestsCount;
			int minimalQuantity = mode.In(CopertoEditMode.OrderBilling, CopertoEditMode.PaymentScreenNavigating) ? maximalQuantity : 0;
			IReadOnlyCollection<(string name, int current, int minimal, int maximal)> items = orderCopertos.Select(x => (
				x.Coperto?.Name ?? x.OrderCopertoGroup.Coperto.Name,
				(int)x.OrderCopertoGroup.Amount,
				0,
				x.Coperto != null ? maximalQuantity : Math.Min((int)x.OrderCopertoGroup.Amount, maximalQuantity)
			)).ToList();

			// When no product is on sale, the user is told and the minimum drops to 0, so items
			// can only be reduced.
			if(configCopertosViaPriceList.Count == 0)
			{
				vm.ShowOkPopup(CopertoResources.Coperto, string.Format(CopertoResources.CopertoExcludedFromSale, orderSection?.Name));
				minimalQuantity = 0;
			}

			IReadOnlyCollection<int> amounts = vm.ShowQuantityChangerPopup(CopertoResources.Coperto, CopertoResources.SelectCopertoExtended, minimalQuantity, maximalQuantity, items);
			if(amounts == null)
				return null;

			// The amounts come back in the same row order as orderCopertos, which lets Zip pair
			// each amount with its product.
			return amounts
				.Zip(orderCopertos, (quantity, item) => (item.Coperto ?? item.OrderCopertoGroup.Coperto, quantity)).ToList();
		}

		/// <summary>
		/// Обновляет заказ. Он "протухает". Именно на экране редактирования заказа официанткомпа это стулит.
		/// </summary>
		/// <param name="order">Заказ</param>
		private static void Update(ref IOrder order)
		{
			// The order is reloaded by id, since the passed object goes stale after edits.
			order = PluginContext.Operations.TryGetOrderById(order.Id);
		}

		private static ICredentials GetCredentials(this IOperationService os)
		{
			return os.AuthenticateByPin(Config.PluginPin);
		}

		private static IReadOnlyCollection<IOrderProductItem> GetCopertoProductItems(this IOrder order, ICollection<IProduct> copertoProducts)
		{
			// Matches non-deleted product items whose product is in the given collection, using
			// that collection's Contains.
			return order.Items
				.OfType<IOrderProductItem>()
				.Where(p => !p.Deleted && copertoProducts.Contains(p.Product))
				.ToList();
		}

		/// <summary>
		/// Возвращает копертные блюда для секции заказа, с учетом прайс-листа
		/// </summary>
		/// <param name="configCopertos">Список подготовленных копертных блюд (из настроек плагина)</param>
		/// <param name="orderSection">Секция заказа</param>
		private static IList<IProduct> GetCopertoProductsViaPriceList(IList<IProduct> configCopertos, IRestaurantSection orderSection)
		{
			// With no section found, nothing is filtered by price list.
			if(orderSection == null) // не нашли секцию для заказа
				return configCopertos;

			// Keeps only products whose included-in-menu sections contain the order's section.
			return configCopertos
				.Where(p => PluginContext.Operations.GetIncludedInMenuSectionsByProduct(p).Select(s => s.Id).Contains(orderSection.Id)) // смотрим копертные блюда с учетом прайс-листов
				.ToList();
		}
	}
}

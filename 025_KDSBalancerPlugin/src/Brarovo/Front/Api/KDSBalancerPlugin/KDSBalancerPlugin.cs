/*
 * Balances kitchen orders across KDS terminals from the main front terminal, and exposes external
 * operations and plugin-menu buttons that bump orders, report history and switch terminals on or
 * off. Kitchen-order notifications only queue order ids. A one-second timer drains that queue and
 * hands each order to KitchenOrderChanged, which compares an MD5 of the order, its state, the
 * config and the base order with the hash stored in the order's Data entry, and calls
 * Balancer.Balance only when they differ; writing an empty hash therefore forces a rebalance. Each
 * kitchen order carries two JSON external-data entries: Data (state, per-terminal actions, items,
 * deleted items, hash) and States (order-level and item-level history). Config.Instance is loaded
 * from config.json, replaced from the web, saved on Dispose, and methods that need it first call
 * WaitUntilConfig.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Brarovo.Front.Api.Attributes;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Data.View;
using Brarovo.Front.Api.Exceptions;
using Brarovo.Front.Api.UI;
using Newtonsoft.Json;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.WebBrowserPrinting;
using Brarovo.Front.Api.galveRio.Client;
using Brarovo.Front.Api.Extensions;
using Brarovo.Front.Api.galveRio.Contracts;

namespace Brarovo.Front.Api.KDSBalancerPlugin
{
	[PluginLicenseModuleId(21016318)]
	public class KDSBalancerPlugin : IFrontPlugin, IDisposable
	{
		// The keys of the kitchen order's external data; "KDSBalancePlugin" is the spelling the KDS
		// screens read.
		public const string PluginData = "Brarovo.Front.Api.KDSBalancePlugin.Data";
		/// <summary>
		/// Holds the KitcheOrderStateData history (order-level states and per-item states, each
		/// stamped with time and terminal); Bump and the status-change methods write it next to the
		/// Data entry.
		/// </summary>
		public const string PluginKitchenOrderStates = "Brarovo.Front.Api.KDSBalancePlugin.States";

		/// <summary>
		/// One static client, shared by the config download in UpdateConfigWromWeb and the status
		/// push in ChangeTerminalStatus.
		/// </summary>
		public static GalveRioClient cloudClient = new GalveRioClient();

		public object bump_lock = new object();

		public static object lock_object = new object();

		/// <summary>
		/// Kept in a field so the System.Threading.Timer stays referenced and keeps firing callback
		/// every second.
		/// </summary>
		private Timer timer;

		private DateTime time = DateTime.Now;

		/// <summary>
		/// Queue of kitchen order ids waiting to be handled, filled by the KitchenOrderChanged
		/// notification handler and drained by callback; every access locks the list itself, and it
		/// may hold the same id several times.
		/// </summary>
		private List<Guid> kitchen_order_changed = new List<Guid>();

		/// <summary>
		/// Wires the plugin into the host: notifications, external operations, menu buttons,
		/// background start-up tasks and the drain timer, in that order. The two early returns
		/// leave every one of these unregistered.
		/// </summary>
		public KDSBalancerPlugin()
		{
			// Shutdown is requested here, and construction stops.
			if (!global::Brarovo.Front.Api.KDSBalancerPlugin.Properties.Settings.Default.is_enabled)
			{
				PluginContext.Shutdown("Плагин не настроен для запуска");
				return;
			}

			var terminalSettings = PluginContext.Operations.GetHostTerminalSettings();
			var pointOfSale = PluginContext.Operations.GetHostTerminalPointsOfSale().FirstOrDefault();
			// On any terminal other than the main one, shutdown is requested and no handler or
			// operation is registered.
			if (!terminalSettings.IsMainTerminal)
			{
				PluginContext.Shutdown("Плагие должен быть запущен на главной кассе");
				return;
			}

			// Logs exceptions that reach the AppDomain unhandled; such a handler cannot stop the
			// process from ending.
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

			// Kitchen-order changes are only queued and handled later by the timer, while
			// base-order changes are handled at once in OrderChanged.
			PluginContext.Notifications.KitchenOrderChanged.Subscribe(KitchenOrderChanged);
			PluginContext.Notifications.OrderChanged.Subscribe(OrderChanged);

			PluginContext.Operations.AddButtonToPluginsMenu("KitchenOrders", KitchenOrders);

			// Each external operation receives a tuple whose first element is a JSON request
			// string, and returns a JSON string; all five are registered under the same plugin id.
			PluginContext.Operations.RegisterExternalOperation<string, string>("Brarovo.Front.Api.KDSBalancerPlugin", "GetTerminalStatus", GetTerminalStatus, null, null);
			PluginContext.Operations.RegisterExternalOperation<string, string>("Brarovo.Front.Api.KDSBalancerPlugin", "ChangeTerminalStatus", ChangeTerminalStatus, null, null);
			PluginContext.Operations.RegisterExternalOperation<string, string>("Brarovo.Front.Api.KDSBalancerPlugin", "Bump", Bump, null, null);
			PluginContext.Operations.RegisterExternalOperation<string, string>("Brarovo.Front.Api.KDSBalancerPlugin", "GetLastOrders", GetLastOrders, null, null);
			PluginContext.Operations.RegisterExternalOperation<string, string>("Brarovo.Front.Api.KDSBalancerPlugin", "GetTerminals", GetTerminals, null, null);

			PluginContext.Operations.AddButtonToPluginsMenu("KDS: изменить статус терминала", ChangeTerminal);
			PluginContext.Operations.AddButtonToPluginsMenu("KDS: сбросить все заказы", BumpAllOrders);
			PluginContext.Operations.AddButtonToPluginsMenu("KDS: сбросить заказы терминала", BumpOrdersFromTerminal);
			PluginContext.Operations.AddButtonToPluginsMenu("KDS: сбросить заказ", BumpOrder);

			// Asks for a terminal code and shows that terminal's history as raw JSON; with no
			// count in the request, GetLastOrders returns up to 20 orders.
			PluginContext.Operations.AddButtonToPluginsMenu("KDS: история заказов", ctx => {
				var terminal = ctx.Item1.ShowKeyboard("Enter terminal", "", true, int.MaxValue, false, false, null, null);
				var result = GetLastOrders((JsonConvert.SerializeObject(new { terminal = terminal }), null, 0, Guid.Empty));


				ctx.Item1.ShowOkPopup("-", result, null);
			});
			// Run on a task because UpdateConfigWromWeb loops, retrying every five seconds, until
			// the web call succeeds.
			PluginContext.Operations.AddButtonToPluginsMenu("KDS: обновить конфигурацию", _ => {
				Task.Run(() => {
					UpdateConfigWromWeb();
				});
			});
			// Diagnostic dump of the live queues: kitchen orders whose Data parses, that are not
			// deleted and whose order state is not Deleted, and that still have an undeleted item
			// in Idle status. The result is opened in a text file.
			PluginContext.Operations.AddButtonToPluginsMenu("KDS: текущая статус очередей", _ctx => {
				var kitchen_orders = PluginContext.Operations.GetKitchenOrders()
					.Select(a => (order: a, data: PluginContext.Operations.TryGetKitchenOrderExternalDataByKey(a, "Brarovo.Front.Api.KDSBalancePlugin.Data")))
					.Where(ctx => ctx.data != null)
					.Select(a => {
						// Unparsable Data becomes a null pair member and is dropped by the next
						// filter rather than failing the whole dump.
						try {
							return (a.order, JsonConvert.DeserializeObject<KitchenOrderData>(a.data));
						}
						catch {
							return (a.order, null);
						}
					})
					.Where(a => a.Item2 != null)
					.Where(a => a.Item2.order_state != OrderStatus.Deleted && a.Item2.deleted == false)
					.Where(a => a.order.Items.Any(x => x.Deleted == false && x.ProcessingStatus == KitchenOrderItemProcessingStatus.Idle));
				ShowText(JsonConvert.SerializeObject(kitchen_orders, new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore }));
			});
			// Start-up tasks run in parallel. Clearing the hashes makes the next
			// KitchenOrderChanged for each existing order rebalance it, and that method first
			// waits for the config.
			Task.Run(() => ClearHashForKitchenOrders());
			Task.Run(() => { UpdateConfigWromWeb(); });
			Task.Run(() => { RegisterOperationInWeb(); });
			// First tick after one second, then every second; callback only snapshots the queue
			// and dispatches tasks, so each tick returns quickly.
			timer = new Timer(callback, null, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1));
		}
		/// <summary>
		/// Force-bumps one order chosen by number, whatever the terminal actions say: it sets order
		/// state code 4, drops every order-level and item-level action, and marks every unserved
		/// item and separate modifier as Served. Deleted ones are instead recorded with state 6 in
		/// deleted_items. Only the Data entry is written, so the States history gets no entry.
		/// </summary>
		private void BumpOrder((IViewManager, IReceiptPrinter) ctx)
		{
			PluginContext.Log.Info("BumpOrder");
			var orders = PluginContext.Operations.GetKitchenOrders();

			// Cancelling or entering a non-number gives null through the as cast, and nothing
			// happens.
			var order_number = ctx.Item1.ShowInputDialog("Enter order", InputDialogTypes.PlainNumber, null, null, null) as NumberInputDialogResult;

			PluginContext.Log.Info("Order number: " + order_number?.ToString());

			if (order_number != null)
			{
				// Takes the first kitchen order with that number in the current list.
				var order = orders.FirstOrDefault(a => a.Number == order_number.Number);
				if (order == null)
				{
					return;
				}

				try
				{
					var data = Balancer.GetKitchenOrderData(order.Id);
					if (data != null)
					{
						data.state = 4;
						data.actions = new List<KVSAction>();

						foreach (var item in order.Items)
						{
							// Items already Served are left as they are, but their modifiers are
							// still examined by the loop below.
							if (item.ProcessingStatus != KitchenOrderItemProcessingStatus.Served)
							{
								if (item.Deleted)
								{
									// A deleted item is not sent to the host status change; its
									// state is kept only in deleted_items, one entry per id.
									var deleted_item = data.deleted_items.FirstOrDefault(a => a.id == item.Id);
									if (deleted_item != null)
									{
										deleted_item.state = 6;
									}
									else
									{
										data.deleted_items.Add(new DeletedItemState() { state = 6, id = item.Id });
									}
								}
								else
								{
									PluginContext.Operations.ChangeKitchenOrderItemsProcessingStatus(PluginContext.Operations.GetKitchenOrderById(order.Id), new List<IKitchenOrderCookingItem>() { item }, new List<IKitchenOrderModifierItem>(), KitchenOrderItemProcessingStatus.Served);
								}
							}
							// Only modifiers marked IsSeparate get their own status; non-product
							// items contribute no modifiers.
							foreach (var mod in (item as IKitchenOrderProductItem)?.Modifiers ?? Enumerable.Empty<IKitchenOrderModifierItem>())
							{
								if (mod.IsSeparate)
								{
									if (mod.ProcessingStatus != KitchenOrderItemProcessingStatus.Served)
									{
										if (mod.Deleted)
										{
											var deleted_item = data.deleted_items.FirstOrDefault(a => a.id == mod.Id);
											if (deleted_item != null)
											{
												deleted_item.state = 6;
											}
											else
											{
												data.deleted_items.Add(new DeletedItemState() { state = 6, id = mod.Id });
											}
										}
										else
										{
											PluginContext.Operations.ChangeKitchenOrderItemsProcessingStatus(PluginContext.Operations.GetKitchenOrderById(order.Id), new List<IKitchenOrderCookingItem>(), new List<IKitchenOrderModifierItem>() { mod }, KitchenOrderItemProcessingStatus.Served);
										}
									}
								}
							}
						}
						// Rebuilds each item record with the same id, item, parent and deleted
						// flag but an empty action list, so no terminal keeps an action for this
						// order.
						data.items = data.items.Select(a => new KitchenOrderItemData()
						{
							actions = new List<KVSAction>(),
							deleted = a.deleted,
							id = a.id,
							item = a.item,
							parentItemId = a.parentItemId
						}).ToList();
						// An empty hash never equals a computed MD5, so the next
						// KitchenOrderChanged call for this order rebalances it.
						data.hash = "";
						PluginContext.Operations.AddOrUpdateKitchenOrderExternalData(PluginContext.Operations.GetKitchenOrderById(order.Id), "Brarovo.Front.Api.KDSBalancePlugin.Data", JsonConvert.SerializeObject(data), true);
					}
				}
				catch (Exception ex)
				{
					PluginContext.Log.Error(ex.ToString());
				}
			}
		}
		/// <summary>
		/// Bumps, from the typed terminal code, every order that still has an order-level or
		/// item-level action for that code. It calls the committing Bump directly, so grouped
		/// orders are not bumped together and there is no check pass first.
		/// </summary>
		private void BumpOrdersFromTerminal((IViewManager, IReceiptPrinter) ctx)
		{
			PluginContext.Log.Info("BumpOrdersFromTerminal");

			var trm = ctx.Item1.ShowKeyboard("Enter terminal", "", true, int.MaxValue, false, false, null, null);

			PluginContext.Log.Info("Terminal: " + trm);

			foreach (var order in PluginContext.Operations.GetKitchenOrders())
			{
				try
				{
					var data = Balancer.GetKitchenOrderData(order.Id);
					if (data != null)
					{
						// Order-level actions and item-level actions are both checked; a match in
						// either is enough.
						if (data.actions.Any(a => a.terminalCode == trm) || data.items.Any(x => x.actions.Any(y => y.terminalCode == trm)))
						{
							Bump(new Request() { terminal = trm, orderId = order.Id });
						}
					}
				}
				catch (Exception ex)
				{
					PluginContext.Log.Error(ex.ToString());
				}
			}
		}

		private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			PluginContext.Log.Error(e.ToString());
		}
		/// <summary>
		/// Timer callback. It copies the queue under the lock, starts one task per distinct id, and
		/// then removes that id from the queue. For example, a queue [A, B, A] yields two tasks,
		/// for A and for B.
		/// </summary>
		private void callback(object state)
		{
			try
			{
				List<Guid> pending;
				lock (kitchen_order_changed)
				{
					pending = kitchen_order_changed.ToList();
				}
				foreach (var orderId in pending.Distinct())
				{
					Task.Run(() => {
						try
						{
							// A null result means the kitchen order no longer exists, and only a
							// log line is written.
							var order = PluginContext.Operations.TryGetKitchenOrderById(orderId);

							if (order != null)
							{
								KitchenOrderChanged(order);
							}
							else
							{
								PluginContext.Log.Info("Kitchen order is null");
							}
						}
						catch (Exception ex)
						{
							PluginContext.Log.Error(ex.ToString());
						}
					});
					// RemoveAll drops every queued copy of the id, including copies added after
					// the snapshot; the dispatched task reads the order when it runs.
					lock (kitchen_order_changed)
					{
						kitchen_order_changed.RemoveAll(a => a == orderId);
					}
				}
			}
			catch (Exception ex)
			{
				PluginContext.Log.Error(ex.ToString());
			}
		}

		/// <summary>
		/// Lists code, name and active flag of every configured terminal, straight from
		/// Config.Instance.
		/// </summary>
		private string GetTerminals((string, string, int, Guid) ctx)
		{
			return JsonConvert.SerializeObject(new
			{
				error = false,
				data = Config.Instance.terminals.Select(a => new
				{
					code = a.code,
					name = a.name,
					isActive = a.isActive
				})
			});
		}

		/// <summary>
		/// Writes the text to test.txt in the plugin data folder, overwriting it, and opens it with
		/// the program Windows associates with .txt files.
		/// </summary>
		public void ShowText(string text)
		{
			File.WriteAllText(Path.Combine(PluginContext.Integration.GetDataStorageDirectoryPath(), "test.txt"), text);

			Process.Start(Path.Combine(PluginContext.Integration.GetDataStorageDirectoryPath(), "test.txt"));
		}

		/// <summary>
		/// Returns a terminal's recent orders as JSON. It keeps orders whose States history
		/// mentions the terminal at order or item level, sorts them by that terminal's latest
		/// entry, newest first, and takes request.count of them, 20 when count is absent. Each row
		/// carries the items that have history on the terminal and the chosen state entry.
		/// </summary>
		private string GetLastOrders((string, string, int, Guid) ctx)
		{
			PluginContext.Log.Info("*********** GetLastOrders");
			PluginContext.Log.Info(ctx.Item1);
			try
			{
				var request = JsonConvert.DeserializeObject<Request>(ctx.Item1);

				var terminal = request.terminal;

				var data = PluginContext.Operations.GetKitchenOrders()
					.Select(a => {
						var states_data = PluginContext.Operations.TryGetKitchenOrderExternalDataByKey(a, "Brarovo.Front.Api.KDSBalancePlugin.States");
						// Orders without a States entry get null data and are filtered out by the
						// next step.
						var data = states_data != null ? JsonConvert.DeserializeObject<KitcheOrderStateData>(states_data) : null;
						return (order: a, data: data);
					})
					.Where(a => a.data != null)
					.Where(a => a.data.states.Any(x => x.terminal == terminal) ||
						a.data.item_states.Any(x => x.states.Any(y => y.terminal == terminal)))
					.Select(a => {
						var order = a.order;
						// LastOrDefault relies on history being appended in time order, so the
						// last match is the terminal's newest order-level entry.
						var state = a.data.states.LastOrDefault(x => x.terminal == terminal);
						if (state == null)
						{
							// If the order has no order-level history for this terminal, the latest
							// item-level entry is used for sorting.
							state = a.data.item_states.SelectMany(x => x.states).OrderBy(x => x.changed).LastOrDefault(x => x.terminal == terminal);
						}
						// Only items whose own history touches this terminal are listed.
						return (order: order, state: state, item_states: a.data.item_states.Where(x => x.states.Any(y => y.terminal == terminal)));
					})
					.OrderByDescending(a => a.state.changed);

				// Example: count 5 returns the five most recently changed orders; a null count
				// falls back to 20.
				var result = data.Take(request.count ?? 20);

				var result_data = JsonConvert.SerializeObject(new
				{
					error = false,
					data = result.Select(a => new
					{
						orderId = a.order.Id,
						number = a.order.Number,
						changed = a.state.changed,
						items = a.item_states.Select(x => new
						{
							id = x.id,
							productId = x.productId,
							name = x.name
						}),
						state = a.state
					})
				});

				PluginContext.Log.Info(result_data);

				return result_data;
			}
			catch (Exception ex)
			{
				PluginContext.Log.Error(ex.ToString());
				// Malformed JSON, a missing history list or any other failure comes back as an
				// error response carrying the exception message.
				return JsonConvert.SerializeObject(new Response() { error = true, message = ex.Message });
			}
		}

		/// <summary>
		/// External Bump. The real work runs on a background task, so the caller always receives
		/// {error:false} at once and the task's result string is discarded. With
		/// bumpAllMultiOrders, every order of the group is first checked with only_check and the
		/// run stops at the first failure; the grouped orders are committed only after the
		/// requested order also passes, and the requested order is committed last.
		/// </summary>
		private string Bump((string, string, int, Guid) ctx)
		{
			Task.Run(() => {
				PluginContext.Log.Info(ctx.Item1);
				var request = JsonConvert.DeserializeObject<Request>(ctx.Item1);

				try
				{
					var result = "";
					PluginContext.Log.Info("*********** Bump start " + request.orderId.ToString() + ", " + request.terminal);
					// Blocks this task for up to one minute until a config exists.
					WaitUntilConfig();

					var terminal = Config.Instance.terminals.FirstOrDefault(a => a.code == request.terminal);

					var actions = new List<Action>();

					if (terminal.bumpAllMultiOrders)
					{
						var order = PluginContext.Operations.GetKitchenOrderById(request.orderId);
						// A set GroupKitchenOrderId marks this order as a child, so the group is
						// its base order plus all the base order's children.
						if (order.GroupKitchenOrderId != null)
						{
							PluginContext.Log.Info("bumpAllMultiOrders group order: " + order.GroupKitchenOrderId.Value.ToString());
							var base_order = order.GroupKitchenOrderId.Value;

							// Dry run on the base order. Nothing is written, and an error ends the
							// whole bump before any order changes.
							var base_result = Bump(new Request() { orderId = base_order, terminal = request.terminal }, true);

							if (JsonConvert.DeserializeObject<Response>(base_result).error)
							{
								return base_result;
							}
							// The commit is deferred into a closure and run only after every check
							// has passed.
							actions.Add(() => {
								Bump(new Request() { orderId = base_order, terminal = request.terminal });
							});

							// The requested order is excluded here because it is checked and
							// committed separately below.
							foreach (var id in GetChildOrders(base_order).Where(a => a != request.orderId))
							{
								PluginContext.Log.Info("bumpAllMultiOrders children: " + id.ToString());
								var child_result = Bump(new Request() { orderId = id, terminal = request.terminal }, true);

								if (JsonConvert.DeserializeObject<Response>(child_result).error)
								{
									return child_result;
								}

								actions.Add(() => {
									Bump(new Request() { orderId = id, terminal = request.terminal });
								});
							}
						}
						else
						{
							// Without a group id, this order is treated as the base and only its
							// children are added.
							foreach (var id in GetChildOrders(order.Id))
							{
								PluginContext.Log.Info("bumpAllMultiOrders children: " + id.ToString());
								var child_result = Bump(new Request() { orderId = id, terminal = request.terminal }, true);

								if (JsonConvert.DeserializeObject<Response>(child_result).error)
								{
									return child_result;
								}

								actions.Add(() => {
									Bump(new Request() { orderId = id, terminal = request.terminal });
								});
							}
						}
					}

					// The requested order is checked last, so a failure here leaves the grouped
					// orders untouched as well.
					result = Bump(request, true);

					if (JsonConvert.DeserializeObject<Response>(result).error)
					{
						return result;
					}

					// Deferred commits run in the order they were added: base order, then siblings
					// or children. Their return values are ignored.
					foreach (var act in actions)
					{
						PluginContext.Log.Info("Bump multi order");
						act.Invoke();
					}

					// Final commit of the requested order; its result is only the return value of
					// the discarded task.
					return Bump(request);
				}
				finally
				{
					PluginContext.Log.Info("*********** Bump end " + request.orderId.ToString() + ", " + request.terminal);
					Thread.Sleep(100);
				}
			});

			return JsonConvert.SerializeObject(new { error = false });
		}

		/// <summary>
		/// Ids of kitchen orders whose GroupKitchenOrderId equals the given id; the base order
		/// itself is not included.
		/// </summary>
		private List<Guid> GetChildOrders(Guid base_order)
		{
			return PluginContext.Operations.GetKitchenOrders().Where(a => a.GroupKitchenOrderId.HasValue && a.GroupKitchenOrderId.Value == base_order).Select(a => a.Id).ToList();
		}

		/// <summary>
		/// Applies the requesting terminal's actions to one order. The first order-level action
		/// moves the order state to its bumpToStatusCode. Each item action with a code queues the
		/// item for that status, and one without a code only records the current status. With no
		/// action carrying a code, an error is returned. With only_check, it returns after these
		/// steps without writing anything; otherwise it writes States, then Data, then the host
		/// item statuses, and starts the print check.
		/// </summary>
		public string Bump(Request request, bool only_check = false)
		{
			try
			{
				PluginContext.Log.Info("Bump order " + request.orderId.ToString() + " from terminal " + request.terminal);
				// A missing Data entry gives a null string, which Newtonsoft refuses to
				// deserialize; the catch below turns that into an error response.
				var data = JsonConvert.DeserializeObject<KitchenOrderData>(PluginContext.Operations.TryGetKitchenOrderExternalDataByKey(
					PluginContext.Operations.GetKitchenOrderById(request.orderId), "Brarovo.Front.Api.KDSBalancePlugin.Data"));

				var state_data = JsonConvert.DeserializeObject<KitcheOrderStateData>(PluginContext.Operations.TryGetKitchenOrderExternalDataByKey(
					PluginContext.Operations.GetKitchenOrderById(request.orderId), "Brarovo.Front.Api.KDSBalancePlugin.States"));

				var order = PluginContext.Operations.GetKitchenOrderById(request.orderId);

				PluginContext.Log.Info("Order number: " + order.Number.ToString());

				// Only the first order-level action for this terminal is used.
				var action = data.actions.FirstOrDefault(a => a.terminalCode == request.terminal);
				var has_bump = false;
				if (action != null)
				{
					if (action.accessLevel.bumpToStatusCode != null)
					{
						has_bump = true;
                        data.state = action.accessLevel.bumpToStatusCode.Value;

						// A null or empty history, or one whose last entry has no state, is
						// replaced by a fresh list before the new entry is added.
						if (state_data.states?.LastOrDefault()?.state == null) {
							state_data.states = new List<StateHistory>();
						}
						// Consecutive duplicates are skipped: if the last entry already holds
						// state 3, a bump to 3 adds nothing.
						if (state_data.states?.LastOrDefault()?.state != data.state)
						{
							state_data.states.Add(new StateHistory()
							{
								state = data.state,
								changed = DateTime.Now,
								terminal = request.terminal
							});
						}
					}
					// The action is removed even when it has no bumpToStatusCode; such an action
					// never sets has_bump.
					data.actions.Remove(action);
				}

				PluginContext.Operations.CreateEditSession();

				// Target processing status (as int) mapped to the cooking items and modifiers to
				// set to it. ChangeItemStatus fills the map, and it is applied only after both
				// external-data entries are written.
				var items = new Dictionary<int, (List<IKitchenOrderCookingItem>, List<IKitchenOrderModifierItem>)>();

				foreach (var item in data.items)
				{
					var item_action = item.actions.FirstOrDefault(a => a.terminalCode == request.terminal);
					if (item_action != null)
					{
						if (item_action.accessLevel.bumpToStatusCode != null)
						{
							has_bump = true;

							// Records history and queues the item under the target status; the
							// action is removed so the same terminal cannot bump the item twice.
							ChangeItemStatus(request.orderId, item.id, item_action.accessLevel.bumpToStatusCode.Value, request.terminal, data, state_data, order, ref items);
							item.actions.Remove(item_action);
						}
						else
						{
							// -1 tells ChangeItemStatus to use the item's current status, and
							// only_state limits it to history. The action stays on the item.
							ChangeItemStatus(request.orderId, item.id, -1, request.terminal, data, state_data, order, ref items, true);
						}
					}
				}

				// Example: a terminal whose only actions are item actions without a code reaches
				// here with has_bump false and receives an error.
				if (has_bump == false)
				{
					PluginContext.Log.Info("Order number: " + order.Number.ToString() + ". Нет действия для бампа");
					return JsonConvert.SerializeObject(new Response() { error = true, message = "Нет действия для бампа" });
				}
				
				// The check pass returns before any write. The changes made above live only in the
				// deserialized objects, which are dropped on return.
				if(only_check == true)
				{
					PluginContext.Log.Info("Order number: " + order.Number.ToString() + ". Заказ можно бампить");
					return JsonConvert.SerializeObject(new Response() { error = false, message = "Все ОК" });
				}

				PluginContext.Log.Info("###STATE#### AddOrUpdateKitchenOrderExternalData\r\n" + JsonConvert.SerializeObject(state_data));
				// States is written before Data. Both writes use a freshly fetched kitchen order.
				PluginContext.Operations.AddOrUpdateKitchenOrderExternalData(PluginContext.Operations.GetKitchenOrderById(request.orderId), "Brarovo.Front.Api.KDSBalancePlugin.States", JsonConvert.SerializeObject(state_data), true);
				PluginContext.Log.Info("AddOrUpdateKitchenOrderExternalData\r\n" + JsonConvert.SerializeObject(data));
				PluginContext.Operations.AddOrUpdateKitchenOrderExternalData(PluginContext.Operations.GetKitchenOrderById(request.orderId), "Brarovo.Front.Api.KDSBalancePlugin.Data", JsonConvert.SerializeObject(data), true);

				// One host call per target status; for example, two items going to status 3 and
				// one modifier going to 4 give two calls.
				foreach (var state in items.Keys)
				{
					if (items[state].Item1.Count > 0 || items[state].Item2.Count > 0)
					{
						PluginContext.Operations.ChangeKitchenOrderItemsProcessingStatus(PluginContext.Operations.GetKitchenOrderById(request.orderId), items[state].Item1, items[state].Item2, (KitchenOrderItemProcessingStatus)state);
						PluginContext.Log.Info("Set state: " + state.ToString());
					}
				}

				// Printing runs on its own task so the bump result is not delayed by it.
				Task.Run(() => {
					CheckPrinting(request);
				});

				return JsonConvert.SerializeObject(new Response() { error = false });
			}
			catch (Exception ex)
			{
				PluginContext.Log.Error(ex.ToString());
				return JsonConvert.SerializeObject(new Response() { error = true, message = ex.Message });
			}
			finally
			{
				PluginContext.Log.Info("*********** Bump end");
			}
		}

		/// <summary>
		/// Records a status change for one id, which may be a top-level item or a separate
		/// modifier; both lookups run. Deleted entries get their state in deleted_items (unless
		/// only_state) and in the history. Live entries get history and, unless only_state, are
		/// added to the items map for a later batched host call. The host status is not changed
		/// here, and the hash is cleared.
		/// </summary>
		static void ChangeItemStatus(Guid orderId, Guid itemId, int state, string terminal, KitchenOrderData data, KitcheOrderStateData statedata, IKitchenOrder kitchen_order, ref Dictionary<int, (List<IKitchenOrderCookingItem>, List<IKitchenOrderModifierItem>)> items, bool only_state = false)
		{
			PluginContext.Log.InfoFormat($"Change item status {orderId} item: {itemId} state: {state} terminal {terminal}");
			// The top-level item is taken from the passed order, while modifiers are searched in a
			// freshly fetched copy of the order.
			var item = kitchen_order.Items.FirstOrDefault(a => a.Id == itemId);
			// A product item may have no modifiers; non-product items contribute an empty
			// list, and the a != null filter skips null modifiers.
			var moditem = PluginContext.Operations.GetKitchenOrderById(orderId).Items.SelectMany(a => (a as IKitchenOrderProductItem)?.Modifiers ?? Enumerable.Empty<IKitchenOrderModifierItem>()).FirstOrDefault(a => a != null && a.Id == itemId);
			if (item != null)
			{
				// -1 means keep the item's current processing status, which is then written to
				// history.
				if (state == -1)
				{
					state = (int)item.ProcessingStatus;
				}
				PluginContext.Log.Info("Item: " + (item as IKitchenOrderProductItem)?.Product?.Name + ", deleted: " + item.Deleted);
				if (!(item is IKitchenOrderProductItem))
				{
					PluginContext.Log.Info("Item is not IOrderProductItem: " + JsonConvert.SerializeObject(item, new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore }));
				}
				// A deleted item is never queued for the host status change; its state lives only
				// in deleted_items and the history.
				if (item.Deleted)
				{
					if (!only_state)
					{
						data.deleted_items = data.deleted_items ?? new List<DeletedItemState>();

						// Removing before adding keeps at most one deleted_items entry per id.
						data.deleted_items.RemoveAll(a => a.id == item.Id);
						data.deleted_items.Add(new DeletedItemState() { id = item.Id, state = state });
					}

					var state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					if (state_data == null)
					{
						statedata.item_states.Add(new ItemStateDate()
						{
							id = itemId,
							name = (item as IKitchenOrderProductItem)?.Product.Name,
							productId = (item as IKitchenOrderProductItem)?.Product.Id ?? Guid.Empty,
							productQty = (item as IKitchenOrderProductItem)?.Amount ?? 0,
							states = new List<StateHistory>()
						});
						state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					}
					// A new history entry is added when the state or the terminal differs from the
					// last entry: last (3, K1) and now (3, K2) adds one, while (3, K1) again adds
					// nothing.
					if (state_data.states?.LastOrDefault()?.state != state || state_data.states?.LastOrDefault()?.terminal != terminal)
					{
						state_data.states.Add(new StateHistory()
						{
							changed = DateTime.Now,
							state = state,
							terminal = terminal
						});
					}

					data.hash = "";
				}
				else
				{
					// A missing item history list is created here before the lookup.
					if (statedata.item_states == null)
					{
						statedata.item_states = new List<ItemStateDate>();
					}

					var state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					if (state_data == null)
					{
						statedata.item_states.Add(new ItemStateDate()
						{
							id = itemId,
							states = new List<StateHistory>(),
							name = (item as IKitchenOrderProductItem)?.Product.Name,
							productId = (item as IKitchenOrderProductItem)?.Product.Id ?? Guid.Empty,
							productQty = (item as IKitchenOrderProductItem)?.Amount ?? 0
						});
						state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					}
					if (state_data.states?.LastOrDefault()?.state != state || state_data.states?.LastOrDefault()?.terminal != terminal)
					{
						state_data.states.Add(new StateHistory()
						{
							changed = DateTime.Now,
							state = state,
							terminal = terminal
						});
					}

					if (!only_state)
					{
						// Items are grouped by target status so that Bump can set each status with
						// one host call; cooking items go to the first list.
						if (items.ContainsKey(state))
						{
							items[state].Item1.Add(item);
						}
						else
						{
							items.Add(state, (new List<IKitchenOrderCookingItem>() { item }, new List<IKitchenOrderModifierItem>()));
						}
					}

					data.hash = "";
				}
			}
			// The same steps for a separate modifier. Its history is keyed by itemId, which equals
			// the modifier id, and live modifiers go to the second list of the map.
			if (moditem != null)
			{
				// -1 resolves to the modifier's own current status.
				if (state == -1)
				{
					state = (int)moditem.ProcessingStatus;
				}
				PluginContext.Log.Info("Moditem: " + moditem?.Product?.Name + ", deleted: " + moditem.Deleted);
				if (moditem.Deleted)
				{
					if (!only_state)
					{
						data.deleted_items = data.deleted_items ?? new List<DeletedItemState>();

						data.deleted_items.RemoveAll(a => a.id == moditem.Id);
						data.deleted_items.Add(new DeletedItemState() { id = moditem.Id, state = state });
					}

					var state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					if (state_data == null)
					{
						statedata.item_states.Add(new ItemStateDate()
						{
							id = itemId,
							name = moditem.Product.Name,
							productId = moditem.Product.Id,
							states = new List<StateHistory>(),
							productQty = moditem.Amount
						});
						state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					}
					if (state_data.states?.LastOrDefault()?.state != state || state_data.states?.LastOrDefault()?.terminal != terminal)
					{
						state_data.states.Add(new StateHistory()
						{
							changed = DateTime.Now,
							state = state,
							terminal = terminal
						});
					}

					data.hash = "";
				}
				else
				{
					if (statedata.item_states == null)
					{
						statedata.item_states = new List<ItemStateDate>();
					}

					var state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					if (state_data == null)
					{
						statedata.item_states.Add(new ItemStateDate()
						{
							id = itemId,
							name = moditem.Product.Name,
							productId = moditem.Product.Id,
							states = new List<StateHistory>(),
							productQty = moditem.Amount
						});
						state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					}
					// As for items, a new entry is added only when the state or the terminal
					// changes.
					if (state_data.states?.LastOrDefault()?.state != state || state_data.states?.LastOrDefault()?.terminal != terminal)
					{
						state_data.states.Add(new StateHistory()
						{
							changed = DateTime.Now,
							state = state,
							terminal = terminal
						});
					}

					// Live modifiers are queued in the modifier list under their target status.
					if (!only_state)
					{
						if (items.ContainsKey(state))
						{
							items[state].Item2.Add(moditem);
						}
						else
						{
							items.Add(state, (new List<IKitchenOrderCookingItem>(), new List<IKitchenOrderModifierItem>() { moditem }));
						}
					}

					data.hash = "";
				}
			}
		}

		/// <summary>
		/// Variant used by the external ChangeItemStatus. It changes the host processing status
		/// immediately for each live item or modifier instead of batching, has no -1 or only_state
		/// handling, and adds a history entry only when the state differs from the last one,
		/// whatever the terminal.
		/// </summary>
		static void ChangeItemStatus(Guid orderId, Guid itemId, int state, string terminal, KitchenOrderData data, KitcheOrderStateData statedata, IKitchenOrder kitchen_order)
		{
			PluginContext.Log.InfoFormat($"Change item status (old) {orderId} item: {itemId} state: {state} terminal {terminal}");
			var item = kitchen_order.Items.FirstOrDefault(a => a.Id == itemId);
			var moditem = PluginContext.Operations.GetKitchenOrderById(orderId).Items.SelectMany(a => (a as IKitchenOrderProductItem)?.Modifiers ?? Enumerable.Empty<IKitchenOrderModifierItem>()).FirstOrDefault(a => a != null && a.Id == itemId);
			if (item != null)
			{
				PluginContext.Log.Info("Item: " + (item as IOrderProductItem)?.Product?.Name + ", deleted: " + item.Deleted);
				// Deleted items get their state stored in deleted_items and in the history only;
				// the host status is not changed.
				if (item.Deleted)
				{
					data.deleted_items = data.deleted_items ?? new List<DeletedItemState>();

					data.deleted_items.RemoveAll(a => a.id == item.Id);
					data.deleted_items.Add(new DeletedItemState() { id = item.Id, state = state });

					var state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					if (state_data == null)
					{
						statedata.item_states.Add(new ItemStateDate()
						{
							id = itemId,
							name = (item as IKitchenOrderProductItem)?.Product.Name,
							productId = (item as IKitchenOrderProductItem)?.Product.Id ?? Guid.Empty,
							productQty = (item as IKitchenOrderProductItem)?.Amount ?? 0,
							states = new List<StateHistory>()
						});
						state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					}
					// Here only the state is compared, so the same state sent from another
					// terminal adds no entry.
					if (state_data.states?.LastOrDefault()?.state != state)
					{
						state_data.states.Add(new StateHistory()
						{
							changed = DateTime.Now,
							state = state,
							terminal = terminal
						});
					}

					data.hash = "";
				}
				else
				{
					if (statedata.item_states == null)
					{
						statedata.item_states = new List<ItemStateDate>();
					}

					var state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					if (state_data == null)
					{
						statedata.item_states.Add(new ItemStateDate()
						{
							id = itemId,
							states = new List<StateHistory>(),
							name = (item as IKitchenOrderProductItem)?.Product.Name,
							productId = (item as IKitchenOrderProductItem)?.Product.Id ?? Guid.Empty,
							productQty = (item as IKitchenOrderProductItem)?.Amount ?? 0
						});
						state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					}
					if (state_data.states?.LastOrDefault()?.state != state)
					{
						state_data.states.Add(new StateHistory()
						{
							changed = DateTime.Now,
							state = state,
							terminal = terminal
						});
					}

					// The host status is set right away, casting the int state to
					// KitchenOrderItemProcessingStatus.
					PluginContext.Operations.ChangeKitchenOrderItemsProcessingStatus(PluginContext.Operations.GetKitchenOrderById(orderId), new List<IKitchenOrderCookingItem>() { item }, new List<IKitchenOrderModifierItem>(), (KitchenOrderItemProcessingStatus)state);
					data.hash = "";

				}
			}
			if (moditem != null)
			{
				PluginContext.Log.Info("Moditem: " + moditem?.Product?.Name + ", deleted: " + moditem.Deleted);
				// Deleted modifiers are recorded the same way as deleted items, keyed by the
				// modifier id.
				if (moditem.Deleted)
				{
					data.deleted_items = data.deleted_items ?? new List<DeletedItemState>();

					data.deleted_items.RemoveAll(a => a.id == moditem.Id);
					data.deleted_items.Add(new DeletedItemState() { id = moditem.Id, state = state });

					var state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					if (state_data == null)
					{
						statedata.item_states.Add(new ItemStateDate()
						{
							id = itemId,
							name = moditem.Product.Name,
							productId = moditem.Product.Id,
							states = new List<StateHistory>(),
							productQty = moditem.Amount
						});
						state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					}
					if (state_data.states?.LastOrDefault()?.state != state)
					{
						state_data.states.Add(new StateHistory()
						{
							changed = DateTime.Now,
							state = state,
							terminal = terminal
						});
					}

					data.hash = "";
				}
				else
				{
					if (statedata.item_states == null)
					{
						statedata.item_states = new List<ItemStateDate>();
					}

					var state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					if (state_data == null)
					{
						statedata.item_states.Add(new ItemStateDate()
						{
							id = itemId,
							name = moditem.Product.Name,
							productId = moditem.Product.Id,
							states = new List<StateHistory>(),
							productQty = moditem.Amount
						});
						state_data = statedata.item_states.FirstOrDefault(a => a.id == itemId);
					}
					if (state_data.states?.LastOrDefault()?.state != state)
					{
						state_data.states.Add(new StateHistory()
						{
							changed = DateTime.Now,
							state = state,
							terminal = terminal
						});
					}

					// Live separate modifiers are set through the modifier list of the host call.
					PluginContext.Operations.ChangeKitchenOrderItemsProcessingStatus(PluginContext.Operations.GetKitchenOrderById(orderId), new List<IKitchenOrderCookingItem>(), new List<IKitchenOrderModifierItem>() { moditem }, (KitchenOrderItemProcessingStatus)state);
					data.hash = "";
				}
			}
		}

		/// <summary>
		/// Applies the same forced bump as BumpOrder to every kitchen order that has Data. Each
		/// order has its own try/catch, so one failure is logged and the loop goes on.
		/// </summary>
		private void BumpAllOrders((IViewManager, IReceiptPrinter) obj)
		{
			var orders = PluginContext.Operations.GetKitchenOrders();

			foreach (var order in orders)
			{
				try
				{
					var data = Balancer.GetKitchenOrderData(order.Id);
					if (data != null)
					{
						data.state = 4;
						data.actions = new List<KVSAction>();

						foreach (var item in order.Items)
						{
							// Served items are skipped, but their modifiers are still examined
							// below.
							if (item.ProcessingStatus != KitchenOrderItemProcessingStatus.Served)
							{
								if (item.Deleted)
								{
									var deleted_item = data.deleted_items.FirstOrDefault(a => a.id == item.Id);
									if (deleted_item != null)
									{
										deleted_item.state = 6;
									}
									else
									{
										data.deleted_items.Add(new DeletedItemState() { state = 6, id = item.Id });
									}
								}
								else
								{
									PluginContext.Operations.ChangeKitchenOrderItemsProcessingStatus(PluginContext.Operations.GetKitchenOrderById(order.Id), new List<IKitchenOrderCookingItem>() { item }, new List<IKitchenOrderModifierItem>(), KitchenOrderItemProcessingStatus.Served);
								}
							}
							foreach (var mod in (item as IKitchenOrderProductItem)?.Modifiers ?? Enumerable.Empty<IKitchenOrderModifierItem>())
							{
								if (mod.IsSeparate)
								{
									if (mod.ProcessingStatus != KitchenOrderItemProcessingStatus.Served)
									{
										if (mod.Deleted)
										{
											var deleted_item = data.deleted_items.FirstOrDefault(a => a.id == mod.Id);
											if (deleted_item != null)
											{
												deleted_item.state = 6;
											}
											else
											{
												data.deleted_items.Add(new DeletedItemState() { state = 6, id = mod.Id });
											}
										}
										else
										{
											PluginContext.Operations.ChangeKitchenOrderItemsProcessingStatus(PluginContext.Operations.GetKitchenOrderById(order.Id), new List<IKitchenOrderCookingItem>(), new List<IKitchenOrderModifierItem>() { mod }, KitchenOrderItemProcessingStatus.Served);
										}
									}
								}
							}
						}
						// Drops every item-level action while keeping ids, item data, parent and
						// deleted flag.
						data.items = data.items.Select(a => new KitchenOrderItemData()
						{
							actions = new List<KVSAction>(),
							deleted = a.deleted,
							id = a.id,
							item = a.item,
							parentItemId = a.parentItemId
						}).ToList();
						// Clearing the hash makes the next KitchenOrderChanged rebalance the
						// order.
						data.hash = "";
						PluginContext.Operations.AddOrUpdateKitchenOrderExternalData(PluginContext.Operations.GetKitchenOrderById(order.Id), "Brarovo.Front.Api.KDSBalancePlugin.Data", JsonConvert.SerializeObject(data), true);
					}
				}
				catch (Exception ex)
				{
					PluginContext.Log.Error(ex.ToString());
				}
			}
		}

		/// <summary>
		/// Clears the stored hash of kitchen orders that have Data and a base order, so each is
		/// rebalanced when next handled. With onlyLostOrders, orders that still have a pending
		/// action are skipped and their ids are returned; otherwise every such order is cleared and
		/// the list comes back empty.
		/// </summary>
		public static List<Guid> ClearHashForKitchenOrders(bool onlyLostOrders = false)
		{
			WaitUntilConfig();
			var order_ids = new List<Guid>();
			foreach (var order in PluginContext.Operations.GetKitchenOrders())
			{
				var data = Balancer.GetKitchenOrderData(order.Id);
				if (data != null)
				{
					if (order.BaseOrderId != Guid.Empty)
					{
						// When onlyLostOrders is false, the || short-circuits, IsShownOnTerminal
						// is never called and order_ids stays empty.
						if (!onlyLostOrders || !IsShownOnTerminal(order.Id, data, ref order_ids))
						{
							data.hash = "";
							PluginContext.Operations.AddOrUpdateKitchenOrderExternalData(order, "Brarovo.Front.Api.KDSBalancePlugin.Data", JsonConvert.SerializeObject(data), true);
						}
					}
				}
			}
			return order_ids;
		}

		/// <summary>
		/// True when the order or any of its items still has an action; the id is then added to
		/// order_ids once.
		/// </summary>
		private static bool IsShownOnTerminal(Guid orderId, KitchenOrderData data, ref List<Guid> order_ids)
		{
			if (data.actions.Count > 0)
			{
				order_ids.Add(orderId);
				return true;
			}
			foreach (var item in data.items)
			{
				if (item.actions.Count > 0)
				{
					order_ids.Add(orderId);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Handles base-order changes on the notification thread. If the base order's status
		/// differs from the order_state held in Data, or the order is not Closed and is fully paid,
		/// it clears the hash and calls KitchenOrderChanged directly, without queueing.
		/// </summary>
		private void OrderChanged(EntityChangedEventArgs<IOrder> ctx)
		{
			try
			{
				if (ctx.Entity == null)
				{
					return;
				}
				var kitchen_order = PluginContext.Operations.TryGetKitchenOrderByBaseOrder(ctx.Entity);
				if (kitchen_order != null)
				{
					var data = Balancer.GetKitchenOrderData(kitchen_order.Id);
					if (data != null)
					{
						// order_state is the base status held in Data; a mismatch with the live
						// status means the KDS view is out of date.
						if (data.order_state != ctx.Entity.Status)
						{
							PluginContext.Log.Info($"OrderChanged: {kitchen_order.Number} state was {data.order_state}, now {ctx.Entity.Status}");

							data.hash = "";
							PluginContext.Operations.AddOrUpdateKitchenOrderExternalData(kitchen_order, "Brarovo.Front.Api.KDSBalancePlugin.Data", JsonConvert.SerializeObject(data), true);
							KitchenOrderChanged(kitchen_order);
						}
						// Both conditions can hold at once, and the order is then rebalanced
						// twice.
						if (data.order_state != OrderStatus.Closed)
						{
							// Example: ResultSum 500 with processed payments 500 triggers a
							// rebalance. An order with sum 0 and no payments also matches.
							if (ctx.Entity.ResultSum == ctx.Entity.ProcessedPaymentsSum)
							{
								PluginContext.Log.Info($"OrderChanged: {kitchen_order.Number} state was paid, processed sum is {ctx.Entity.ProcessedPaymentsSum}");
								data.hash = "";
								PluginContext.Operations.AddOrUpdateKitchenOrderExternalData(kitchen_order, "Brarovo.Front.Api.KDSBalancePlugin.Data", JsonConvert.SerializeObject(data), true);
								KitchenOrderChanged(kitchen_order);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				PluginContext.Log.Error(ex.ToString());
			}
		}

		/// <summary>
		/// Retries registration every five seconds until Register succeeds. It runs on a start-up
		/// task, which ends only on success.
		/// </summary>
		private void RegisterOperationInWeb()
		{
			while (true)
			{
				try
				{
					var client = new CloudContext();
					client.Register(null);
					break;
				}
				catch (Exception ex)
				{
					PluginContext.Log.Error(ex.Message);
					Thread.Sleep(5000);
				}
			}
		}

		/// <summary>
		/// Loads the cached config.json first, so balancing can start before the web answers, then
		/// keeps asking the web endpoint every five seconds until it succeeds. The web result
		/// replaces the instance with a new Config holding only queueGroups and terminals. Runtime
		/// edits on the previous instance, such as isActive or order_ids set by
		/// ChangeTerminalStatus, give way to whatever the response holds.
		/// </summary>
		private void UpdateConfigWromWeb()
		{
			var file = Path.Combine(PluginContext.Integration.GetDataStorageDirectoryPath(), "config.json");
			if (File.Exists(file))
			{
				try
				{
					// A corrupt cache file is only logged; Config.Instance keeps its previous
					// value.
					Config.Instance = JsonConvert.DeserializeObject<Config>(File.ReadAllText(file));
				}
				catch (Exception ex)
				{
					PluginContext.Log.Error(ex.Message);
				}
			}

			while (true)
			{
				try
				{
					var response = cloudClient.CallBraratroWeb<object, KdsConfigResponse>("/api/internal/kor/config", new object());

					Config.Instance = new Config()
					{
						queueGroups = response.data.queueGroups,
						terminals = response.data.terminals
					};

					break;
				}
				catch (Exception ex)
				{
                    PluginContext.Log.Error(ex.ToString());
					Thread.Sleep(5000);
				}
			}
		}

		/// <summary>
		/// Menu front-end for ChangeTerminalStatus: asks for a terminal code, Yes switches it on
		/// and No switches it off, and the JSON result is not shown.
		/// </summary>
		private void ChangeTerminal((IViewManager, IReceiptPrinter) ctx)
		{
			var terminalCode = ctx.Item1.ShowKeyboard("Введите код терминала", "", true, int.MaxValue, false, false, null, null);
			var activate = ctx.Item1.ShowYesNoPopup("Тык", "ДА - включить, Нет - выключить", null, null);

			ChangeTerminalStatus((JsonConvert.SerializeObject(new { code = terminalCode, active = activate }), "", 1, Guid.Empty));
		}

		/// <summary>
		/// Sets a terminal's active flag and pushes it to the web; a failed push is only logged and
		/// the local change stays. It then clears the hash of every order with no pending action so
		/// they are rebalanced. On deactivation, the ids of orders still holding actions are
		/// appended to the terminal's order_ids; activation clears that list. With
		/// changeQueueStatus, the terminal's shown queues follow the same flag.
		/// </summary>
		private string ChangeTerminalStatus((string, string, int, Guid) ctx)
		{
			PluginContext.Log.Info("ChangeTerminalStatus " + ctx.Item1);
			WaitUntilConfig();

			var request = JsonConvert.DeserializeObject<TerminalStatusRequest>(ctx.Item1);

			// A missing config or terminal list gives null here and the not-found error below.
			var terminal = Config.Instance?.terminals?.FirstOrDefault(a => a.code == request.code);
			if (terminal == null)
			{
				return JsonConvert.SerializeObject(new { error = true, message = "Не найден терминал с кодом " + request.code });
			}

			terminal.isActive = request.active;

			try
			{
				var response = cloudClient.CallBraratroWeb<object>("/api/internal/kor/terminal/set-status", new { code = request.code, is_active = request.active });
			}
			catch (Exception ex)
			{
				PluginContext.Log.Error(ex.ToString());
			}

			// Example: deactivating K2 while orders A and B still have actions clears the hash of
			// all other orders and adds A and B to order_ids.
			var order_ids = ClearHashForKitchenOrders(true);

			if (!request.active)
			{
				if (terminal.order_ids == null)
				{
					terminal.order_ids = new List<Guid>();
				}
				terminal.order_ids.AddRange(order_ids);
			}
			else
			{
				terminal.order_ids?.Clear();
			}
			// Queue codes are looked up across all queue groups, and the first queue with a
			// matching code is switched.
			if (terminal.changeQueueStatus)
			{
				foreach (var queueCode in terminal.ordersPredicate.showQueueCodes)
				{
					var queue = Config.Instance.queueGroups.SelectMany(a => a.queues).FirstOrDefault(a => a.code == queueCode);
					if (queue != null)
					{
						queue.isActive = request.active;
					}
				}
			}

			// Returns the terminal as it is after the change; there is no error field on success.
			return JsonConvert.SerializeObject(new { id = terminal.id, code = terminal.code, name = terminal.name, active = terminal.isActive });
		}

		/// <summary>
		/// Returns one terminal's active flag and display options as JSON, or an error object when
		/// the code is unknown.
		/// </summary>
		private string GetTerminalStatus((string, string, int, Guid) ctx)
		{
			PluginContext.Log.Info("GetTerminalStatus " + ctx.Item1);
			WaitUntilConfig();

			var request = JsonConvert.DeserializeObject<TerminalStatusRequest>(ctx.Item1);

			var terminal = Config.Instance?.terminals?.FirstOrDefault(a => a.code == request.code);
			if (terminal == null)
			{
				return JsonConvert.SerializeObject(new { error = true, message = "Не найден терминал с кодом " + request.code });
			}

			return JsonConvert.SerializeObject(new
			{
				id = terminal.id,
				code = terminal.code,
				name = terminal.name,
				active = terminal.isActive,
				showOrderSource = terminal.showOrderSource,
				orderSourceToShow = terminal.orderSourceToShow,
				showOrderType = terminal.showOrderType,
				showOrderSection = terminal.showOrderSection,
				showPackingType = terminal.showOrderItemPackingType,
				showQueueCode = terminal.showQueueCode,
				showNonRevenuePayments = terminal.showNonRevenuePayments,
				showCancelledOrders = terminal.showCancelledOrders,
				terminalMode = terminal.TerminalMode
			});
		}

		/// <summary>
		/// Returns at once when a config exists. Otherwise it polls every 100 ms for up to one
		/// minute and then returns even if the config is still null. Example: a config arriving
		/// 2.35 s in is seen at the next poll, about 2.4 s in.
		/// </summary>
		private static void WaitUntilConfig()
		{
			if (Config.Instance != null)
			{
				return;
			}
			var s = new Stopwatch();
			s.Start();
			var now = TimeSpan.Zero;
			while ((now = s.Elapsed) < TimeSpan.FromMinutes(1))
			{
				Thread.Sleep(100);
				if (Config.Instance != null)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Sets the order-level state to request.state for a terminal. It refuses when the terminal
		/// may not bump unpaid orders and the base order is New or Bill, and when the order is
		/// already in that state. It then removes the first matching action, appends history,
		/// writes Data and States, and starts the print check.
		/// </summary>
		private string ChangeOrderStatus((string, string, int, Guid) ctx)
		{
			PluginContext.Log.Info("*********** ChangeOrderStatus start");
			PluginContext.Log.Info(ctx.Item1);
			WaitUntilConfig();

			try
			{
				var request = JsonConvert.DeserializeObject<Request>(ctx.Item1);
				var kitchen_order = PluginContext.Operations.GetKitchenOrderById(request.orderId);

				PluginContext.Log.Info("Order number: " + kitchen_order.Number);

				var data_str = PluginContext.Operations.TryGetKitchenOrderExternalDataByKey(kitchen_order, "Brarovo.Front.Api.KDSBalancePlugin.Data");
				var states_data = JsonConvert.DeserializeObject<KitcheOrderStateData>(PluginContext.Operations.TryGetKitchenOrderExternalDataByKey(
					PluginContext.Operations.GetKitchenOrderById(request.orderId), "Brarovo.Front.Api.KDSBalancePlugin.States"));
				var data = JsonConvert.DeserializeObject<KitchenOrderData>(data_str);

				var base_order = PluginContext.Operations.TryGetOrderById(kitchen_order.BaseOrderId);

				var terminal = Config.Instance.terminals.FirstOrDefault(a => a.code == request.terminal);
				// A base order that cannot be found skips the unpaid check.
				if (terminal.bumpUnpaidOrders == false && base_order != null)
				{
                    if (base_order.Status == OrderStatus.New || base_order.Status == OrderStatus.Bill)
                    {
						var result = JsonConvert.SerializeObject(new Response() { error = true, message = "Нельзя сбрасывать неоплаченные заказы" });
						PluginContext.Log.Info(result);
						return result;
					}					
				}

				// Example: data.state 3 and request.state 3 returns the error without writing.
				if (data.state == request.state)
				{
					var result = JsonConvert.SerializeObject(new Response() { error = true, message = "Заказ уже сброшен" });
					PluginContext.Log.Info(result);
					return result;
				}

				// Only the first action of this terminal whose bumpToStatusCode equals the
				// requested state is removed.
				var act = data.actions.FirstOrDefault(a => a.terminalCode == request.terminal && a.accessLevel.bumpToStatusCode == request.state);
				if (act != null)
				{
					data.actions.Remove(act);
				}
				data.state = request.state;
				// A null or empty history is restarted before the new entry, as in Bump.
				if (states_data.states?.LastOrDefault()?.state == null)
				{
					states_data.states = new List<StateHistory>();
				}
				if (states_data.states?.LastOrDefault()?.state != data.state)
				{
					states_data.states.Add(new StateHistory() { state = data.state, changed = DateTime.Now, terminal = request.terminal });
				}

                data.hash = "";
				var data_str_upd = JsonConvert.SerializeObject(data);

				PluginContext.Log.Info("UpdateExternalData\r\n" + data_str_upd);
				PluginContext.Operations.AddOrUpdateKitchenOrderExternalData(PluginContext.Operations.GetKitchenOrderById(request.orderId), "Brarovo.Front.Api.KDSBalancePlugin.Data", data_str_upd, true);
				PluginContext.Operations.AddOrUpdateKitchenOrderExternalData(PluginContext.Operations.GetKitchenOrderById(request.orderId), "Brarovo.Front.Api.KDSBalancePlugin.States", JsonConvert.SerializeObject(states_data), true);
				Task.Run(() => {
					CheckPrinting(request);
				});
				return JsonConvert.SerializeObject(new Response() { error = false });
			}
			catch (Exception ex)
			{
				PluginContext.Log.Error(ex.ToString());
				return JsonConvert.SerializeObject(new Response() { error = true, message = ex.Message });
			}
			finally
			{
				PluginContext.Log.Info("*********** ChangeOrderStatus end");
			}
		}

		/// <summary>
		/// Sets one item or modifier to request.state at once through the immediate overload. It
		/// then removes this terminal's first order-level action whatever its code, and from every
		/// item the first action of this terminal that bumps to the same state. Data is written
		/// before States.
		/// </summary>
		private string ChangeItemStatus((string, string, int, Guid) ctx)
		{
			time = DateTime.Now;
			PluginContext.Log.Info("*********** ChangeItemStatus start");
			PluginContext.Log.Info(ctx.Item1);
			WaitUntilConfig();

			try
			{
				var request = JsonConvert.DeserializeObject<Request>(ctx.Item1);
				var data = JsonConvert.DeserializeObject<KitchenOrderData>(PluginContext.Operations.TryGetKitchenOrderExternalDataByKey(
					PluginContext.Operations.GetKitchenOrderById(request.orderId), "Brarovo.Front.Api.KDSBalancePlugin.Data"));
				var state_data = JsonConvert.DeserializeObject<KitcheOrderStateData>(PluginContext.Operations.TryGetKitchenOrderExternalDataByKey(
					PluginContext.Operations.GetKitchenOrderById(request.orderId), "Brarovo.Front.Api.KDSBalancePlugin.States"));

				var order = PluginContext.Operations.GetKitchenOrderById(request.orderId);

				PluginContext.Log.Info("Order number: " + order.Number.ToString());

				ChangeItemStatus(request.orderId, request.itemId, request.state, request.terminal, data, state_data, order);


				var act = data.actions.FirstOrDefault(a => a.terminalCode == request.terminal);
				if (act != null)
				{
					data.actions.Remove(act);
				}
				foreach (var item in data.items)
				{
					var item_action = item.actions.FirstOrDefault(a => a.terminalCode == request.terminal && a.accessLevel.bumpToStatusCode == request.state);
					if (item_action != null)
					{
						item.actions.Remove(item_action);
					}
				}

				PluginContext.Log.Info("AddOrUpdateKitchenOrderExternalData\r\n" + JsonConvert.SerializeObject(data));
				PluginContext.Operations.AddOrUpdateKitchenOrderExternalData(PluginContext.Operations.GetKitchenOrderById(request.orderId), "Brarovo.Front.Api.KDSBalancePlugin.Data", JsonConvert.SerializeObject(data), true);
				PluginContext.Operations.AddOrUpdateKitchenOrderExternalData(PluginContext.Operations.GetKitchenOrderById(request.orderId), "Brarovo.Front.Api.KDSBalancePlugin.States", JsonConvert.SerializeObject(state_data), true);
				return JsonConvert.SerializeObject(new Response() { error = false });
			}
			catch (Exception ex)
			{
				PluginContext.Log.Error(ex.ToString());
				return JsonConvert.SerializeObject(new Response() { error = true, message = ex.Message });
			}
			finally
			{
				PluginContext.Log.Info("*********** ChangeItemStatus end");
				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// After a bump, reprints the kitchen order through Balancer.PrintKitchenOrder for the
		/// queue stored in Data.
		/// </summary>
		private void CheckPrinting(Request request)
		{
			PluginContext.Log.Info("Checkprinting on bump: " + request.terminal);
			var trm = Config.Instance.terminals.FirstOrDefault(a => a.code == request.terminal);

			// Reprinting after a bump happens only for pick-list terminals, and never
			// for deleted orders.
			if (trm?.printingStatus == PrintingStatus.pick_list)
			{
				var kitchen_order = PluginContext.Operations.GetKitchenOrderById(request.orderId);
				var base_order = PluginContext.Operations.TryGetOrderById(kitchen_order.BaseOrderId);

				var data = Balancer.GetKitchenOrderData(request.orderId);

				if (base_order != null && base_order.Status != OrderStatus.Deleted && !data.deleted) {
					Balancer.PrintKitchenOrder(kitchen_order, trm, data.queue);
				}
            }
		}

		/// <summary>
		/// Diagnostic view: lets the user pick a kitchen order by number and opens its raw Data and
		/// States JSON in test.txt and state.txt.
		/// </summary>
		private void KitchenOrders((IViewManager, IReceiptPrinter) ctx)
		{
			var orders = PluginContext.Operations.GetKitchenOrders();

			var order = ctx.Item1.ShowChooserPopup(
				"Выберите заказ",
				orders.ToList(),
				a => a.Number.ToString() ?? ""
			);

			if (order != null)
			{
				var data_str = PluginContext.Operations.TryGetKitchenOrderExternalDataByKey(order, "Brarovo.Front.Api.KDSBalancePlugin.Data");
				if (data_str != null)
				{
					File.WriteAllText(Path.Combine(PluginContext.Integration.GetDataStorageDirectoryPath(), "test.txt"), data_str);

					Process.Start(Path.Combine(PluginContext.Integration.GetDataStorageDirectoryPath(), "test.txt"));
				}

				var state_data = PluginContext.Operations.TryGetKitchenOrderExternalDataByKey(order, "Brarovo.Front.Api.KDSBalancePlugin.States");
				if (state_data != null)
				{
					File.WriteAllText(Path.Combine(PluginContext.Integration.GetDataStorageDirectoryPath(), "state.txt"), state_data);

					Process.Start(Path.Combine(PluginContext.Integration.GetDataStorageDirectoryPath(), "state.txt"));
				}
			}
		}

		/// <summary>
		/// Notification handler. It only queues the id; the timer callback does the balancing on a
		/// background task.
		/// </summary>
		private void KitchenOrderChanged(EntityChangedEventArgs<IKitchenOrder> ctx)
		{
			PluginContext.Log.Info("Kitchen order changed: " + ctx.Entity.Number.ToString());
			lock (kitchen_order_changed)
			{
				kitchen_order_changed.Add(ctx.Entity.Id);
			}
		}

		/// <summary>
		/// Rebalances one kitchen order unless nothing that the hash covers has changed. Orders
		/// without a base order are skipped. When Data is missing, the hash comparison is skipped
		/// and the order is always balanced.
		/// </summary>
		public void KitchenOrderChanged(IKitchenOrder order)
		{
			try
			{
				PluginContext.Log.Info("Kitchen order changed handle: " + order.Number.ToString());
				if (order.BaseOrderId == Guid.Empty)
				{
					PluginContext.Log.Info($"Order {order.Id} BaseOrderId is empty");
					return;
				}
				var data = Balancer.GetKitchenOrderData(order.Id);
				// The hash covers the full kitchen order, the stored state and deleted items, the
				// whole config and the base order, so even a change to another terminal's flag
				// forces a rebalance. Reference loops are ignored so the host objects can be
				// serialized.
				var hash = CreateMD5(JsonConvert.SerializeObject(GetDataForHash(order, data), new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore }));
				if (data != null && data.hash == hash)
				{
					PluginContext.Log.Info($"Hash is equal {order.Number} [{order.Id}]");
					return;
				}
				else
				{
					if (data == null)
					{
						PluginContext.Log.Info($"Order {order.Id} data is null");
					}
					else
					{
						PluginContext.Log.Info($"Order {order.Id} order state: " + data.state.ToString());
					}
				}
				PluginContext.Log.Info("*********** Balance order start");
				Balancer.Balance(order);
				PluginContext.Log.Info("*********** Balance order end");
			}
			catch (Exception ex)
			{
				PluginContext.Log.Error(ex.ToString());
			}
		}

		/// <summary>
		/// The kitchen order is fetched again by id, so the hash reflects the host's current copy
		/// rather than the instance passed in.
		/// </summary>
		public static object GetDataForHash(IKitchenOrder kitchen_order, KitchenOrderData data)
		{
			return new
			{
				order = PluginContext.Operations.GetKitchenOrderById(kitchen_order.Id),
				state = data?.state,
				config = Config.Instance,
				deleted_items = data?.deleted_items,
				base_order = PluginContext.Operations.TryGetOrderById(kitchen_order.BaseOrderId)
			};
		}

		/// <summary>
		/// Returns the MD5 of the input as 32 uppercase hex characters (16 bytes, two characters
		/// each).
		/// </summary>
		public static string CreateMD5(string input)
		{
			// Use input string to calculate MD5 hash
			using (MD5 md5 = MD5.Create())
			{
				// Encoding.ASCII turns every non-ASCII character into '?', so two inputs that
				// differ only in such characters give the same hash.
				byte[] inputBytes = Encoding.ASCII.GetBytes(input);
				byte[] hashBytes = md5.ComputeHash(inputBytes);

				// Convert the byte array to hexadecimal string
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < hashBytes.Length; i++)
				{
					sb.Append(hashBytes[i].ToString("X2"));
				}
				return sb.ToString();
			}
		}

		/// <summary>
		/// Saves the current config to config.json, which UpdateConfigWromWeb reads on the next
		/// start before asking the web. Nothing is written when no config was ever loaded.
		/// </summary>
		public void Dispose()
		{
			var file = Path.Combine(PluginContext.Integration.GetDataStorageDirectoryPath(), "config.json");
			if (Config.Instance != null)
			{
				File.WriteAllText(file, JsonConvert.SerializeObject(Config.Instance));
			}
		}
	}
}

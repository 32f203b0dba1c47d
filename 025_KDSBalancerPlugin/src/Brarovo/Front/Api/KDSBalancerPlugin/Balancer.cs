/*
 * Assigns each incoming kitchen order to the least-loaded active queue of a matching queue group,
 * then decides, terminal by terminal, whether the order and each item may be viewed or bumped, and
 * may print pick lists or grill slips. Balance is the entry point: it calls FindQueue and SetQueue
 * for orders that have no stored data yet, then UpdateOrderData, which resolves actions and hands
 * them to UpdateKitchenOrderData, CheckPrinting and PrintKitchenOrder. All per-order state lives
 * as JSON in the kitchen order's external data under the plugin keys. Terminal objects from
 * Config.Instance keep print hashes between calls. SetQueue must have stored data before
 * UpdateOrderData runs, because the later steps read the stored queue and state.
 */
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Data.Print;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Front.Api.KDSBalancerPlugin
{
    /// <summary>
    /// Stateless static helpers; everything that persists is either kitchen order external data or
    /// fields on the shared configured Terminal objects.
    /// </summary>
    public class Balancer
    {
        /// <summary>
        /// External data key read when building the grill slip header; its value is appended to
        /// "КТ#" to form the slip number.
        /// </summary>
        private const string OrderCashNumberKey = ("ORDER_CASH_NUMBER");
        /// <summary>
        /// Counts how many live kitchen orders sit in each queue, keyed by queue code, so FindQueue
        /// can pick the emptiest one. The result is empty when balancingMode is neither "Default"
        /// nor "BY_TERMINAL".
        /// </summary>
        private static Dictionary<int, int> CalculateQueueCount()
        {
            var queue_count = new Dictionary<int, int>();

            // Default mode counts an order only if it still has at least one non-deleted item
            // waiting in ReadyForCooking, so orders already being cooked stop adding load.
            if (Properties.Settings.Default.balancingMode == "Default")
            {
                // Orders without plugin data, or whose JSON fails to deserialize, are turned into
                // null data and filtered out instead of aborting the count.
                var queues = PluginContext.Operations.GetKitchenOrders(true).Select(a => new
                {
                    a,
                    data = a.ExternalData?.ContainsKey(KDSBalancerPlugin.PluginData) == true ? a.ExternalData[KDSBalancerPlugin.PluginData] : null,
                })
                .Where(ctx => ctx.data != null).Select(ctx => {
                    try
                    {
                        return new
                        {
                            ctx.a,
                            data = JsonConvert.DeserializeObject<KitchenOrderData>(ctx.data),
                        };
                    }
                    catch
                    {
                        return new
                        {
                            ctx.a,
                            data = (KitchenOrderData)null,
                        };
                    }
                }).Where(a => a.data != null).Where(a => a.data.order_state != OrderStatus.Deleted && !a.data.deleted).Where(a => a.a.Items.Any(x => x.Deleted == false && x.ProcessingStatus == KitchenOrderItemProcessingStatus.ReadyForCooking)).Select(a => a.data.queue.queue_code);

                // Distinct codes are counted one by one; e.g. codes [2, 1, 2] give {2: 2, 1: 1}.
                // Each code appears once, so Add cannot hit a duplicate key.
                foreach (var code in queues.Distinct().ToList())
                {
                    queue_count.Add(code, queues.Count(a => a == code));
                }
                PluginContext.Log.Info("Queue: " + JsonConvert.SerializeObject(queue_count));

            }
            // BY_TERMINAL mode counts an order toward its queue only while a terminal bound to
            // that queue holds an action on the order or on one of its non-deleted items.
            if (Properties.Settings.Default.balancingMode == "BY_TERMINAL")
            {
                // Each parameter line has the form "queue|terminal,terminal"; e.g. "3|T1,T2" binds
                // queue 3 to terminals T1 and T2. A line without '|' or with a non-numeric queue
                // part makes the parse throw.
                var settings = Properties.Settings.Default.balancingParameters.Cast<string>().Select(a => new { queue = int.Parse(a.Split('|')[0]), terminalsCodes = a.Split('|')[1].Split(',').ToList() });


                var queues = PluginContext.Operations.GetKitchenOrders(true).Select(a => new
                {
                    a,
                    data = a.ExternalData.ContainsKey(KDSBalancerPlugin.PluginData) == true ? a.ExternalData[KDSBalancerPlugin.PluginData] : null,
                })
                .Where(ctx => ctx.data != null).Select(ctx =>
                {
                    try
                    {
                        return new
                        {
                            ctx.a,
                            data = JsonConvert.DeserializeObject<KitchenOrderData>(ctx.data),
                        };
                    }
                    catch
                    {
                        return new
                        {
                            ctx.a,
                            data = (KitchenOrderData)null,
                        };
                    }
                }).Where(a => a.data != null).Where(a => !a.data.deleted).Where(a =>
                {
                    // A queue with no parameter line gets an empty terminal list, so its orders
                    // are never counted in this mode.
                    var terminals = settings.FirstOrDefault(x => x.queue == a.data.queue.queue_code)?.terminalsCodes ?? new List<string>();
                    // Order-level actions and item-level actions are pooled, so one matching
                    // terminal on either level is enough.
                    var actions = a.data.actions.Concat(a.data.items.Where(x => !x.deleted).SelectMany(x => x.actions));

                    // Example: queue 3 bound to [T1, T2] and actions on terminals [T2, T5]
                    // intersect in T2, so the order counts for queue 3.
                    if (actions.Select(x => x.terminalCode).Distinct().Intersect(terminals).Count() > 0)
                    {
                        return true;
                    }

                    return false;
                }).Select(a => a.data.queue.queue_code).ToList();

                foreach (var code in queues.Distinct().ToList())
                {
                    queue_count.Add(code, queues.Count(a => a == code));
                }
                PluginContext.Log.Info("Queue: " + JsonConvert.SerializeObject(queue_count));

            }
            // Both mode checks compare against the same setting, so at most one branch fills the
            // dictionary.
            return queue_count;
        }
        /// <summary>
        /// Prints for one terminal according to its printingStatus: a pick list for the whole
        /// order, or grill slips for the single item whose id is passed. Any exception, including a
        /// missing id in grill mode, is logged and swallowed.
        /// </summary>
        public static void PrintKitchenOrder(IKitchenOrder kitchenOrder, Terminal terminal, KitchenOrderAdditionalData data, Guid? id = null)
        {
            try
            {
                // SingleOrDefault throws if two tag groups share the name; the catch below then
                // ends the whole print.
                var productTagGroup = PluginContext.Operations.GetProductTagGroups().SingleOrDefault(ptg => ptg.Name == "SmartGrill");
                var productTagGroupPrintGrillSlip = PluginContext.Operations.GetProductTagGroups().SingleOrDefault(ptg => ptg.Name == "PrintGrillSlip");
                // Terminals that print nothing leave before any printer lookup.
                if (terminal.printingStatus == PrintingStatus.none)
                {
                    return;
                }
                PluginContext.Log.Info("Printing on " + terminal.code + " status: " + terminal.printingStatus);
                // A terminal without a printing section falls back to Guid.Empty for the section
                // lookup.
                var printer = PluginContext.Operations.TryGetDishPrinter(PluginContext.Operations.GetRestaurantSectionById(terminal.printingSection.GetValueOrDefault()));
                PluginContext.Log.Info("Printer: " + printer?.Id);
                if (printer == null)
                {
                    return;
                }
                // The queue name is looked up through the stored group and queue codes; it is null
                // if either code is missing from the configuration.
                string queueName = Config.Instance.queueGroups.FirstOrDefault(a => a.code == data.group_code)?.queues.FirstOrDefault(a => a.code == data.queue_code)?.name;

                // Pick lists print on every call for such terminals; no hash check applies to
                // them.
                if (terminal.printingStatus == PrintingStatus.pick_list)
                {
                    PluginContext.Log.Info("OrderSection: " + kitchenOrder.Table?.RestaurantSection?.Name);
                    var pickListDocument = PrintDocumentGenerator.GeneratePickListDocument(kitchenOrder, productTagGroup, queueName);
                    PluginContext.Log.Info($"Printing pick list on terminal {terminal.code} for order {kitchenOrder.Number}: " + JsonConvert.SerializeObject(pickListDocument));
                    PluginContext.Operations.Print(printer, pickListDocument);
                }

                // The slip number comes from external data stored under OrderCashNumberKey; if
                // none is stored the header is just "КТ#".
                var subOrderNumber = PluginContext.Operations.TryGetKitchenOrderExternalDataByKey(kitchenOrder,
                    OrderCashNumberKey);
                var ktNumber = "КТ#" + subOrderNumber;
                // The generator yields document and item pairs; only the document for the item
                // identified by id is printed.
                if (terminal.printingStatus == PrintingStatus.specification_grill)
                {
                    foreach (var documentItem in PrintDocumentGenerator.GenerateSpecGrillDocument(kitchenOrder,
                        productTagGroup, productTagGroupPrintGrillSlip,
                        ktNumber, queueName))
                    {
                        var document = documentItem.Item1;
                        var item = documentItem.Item2;

                        // id.Value throws when id is null, so grill printing always needs an item
                        // id; CheckPrinting supplies one.
                        if (item.Id == id.Value)
                        {
                            // The deleted-items list is created lazily on the shared terminal
                            // object and survives between calls.
                            if (terminal.printedDeleteItems == null)
                            {
                                terminal.printedDeleteItems = new List<Guid>();
                            }
                            // An item recorded as printed while deleted is never printed again on
                            // this terminal, even if its data later changes.
                            if (!terminal.printedDeleteItems.Contains(item.Id))
                            {
                                if (item.Deleted == true)
                                {
                                    terminal.printedDeleteItems.Add(item.Id);
                                }

                                // The item's JSON hash is stored so IsItemPrintedOnTerminal can
                                // skip an unchanged item next time. The dictionary must already
                                // exist; CheckPrinting ensures this by calling
                                // IsItemPrintedOnTerminal first.
                                var myDataHash = KDSBalancerPlugin.CreateMD5(JsonConvert.SerializeObject(item,
                                    new JsonSerializerSettings()
                                    {
                                        ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                                    }));
                                if (terminal.printedKitchenOrders.ContainsKey(item.Id))
                                {
                                    terminal.printedKitchenOrders[item.Id] = myDataHash;
                                }
                                else
                                {
                                    terminal.printedKitchenOrders.Add(item.Id, myDataHash);
                                }
                                PluginContext.Log.Info("Printing spec grill: " + JsonConvert.SerializeObject(document));
                                PluginContext.Operations.Print(printer, document);


                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors end printing for this call only; the caller's update still goes on.
                PluginContext.Log.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Entry point for a kitchen order event: assigns a queue on first sight, works out the
        /// effective order status and refreshes stored actions.
        /// </summary>
        public static void Balance(IKitchenOrder order)
        {
            PluginContext.Log.Info("Balance order: " + order.Id + ", number: " + order.Number);
            // Null means no plugin data yet, or stored JSON that cannot be read; both cases lead
            // to a new queue assignment.
            var storedKitchenOrderData = GetKitchenOrderData(order.Id);
            if (storedKitchenOrderData == null)
            {
                // Production places are the kitchen ids of all items, as strings, matching the
                // form used in restrictedProductionPlaces.
                var places = order.Items.Select(a =>
                    a.Kitchen.Id.ToString()).ToList();
                var origin = order.OriginName;
                var (queue_group, parallel_queue) = FindQueue(order, origin, places);
                // Without a queue no data is stored, so the order is retried from scratch on its
                // next event.
                if (queue_group == null || parallel_queue == null)
                {
                    PluginContext.Log.Error("There is no queue!");
                    return;
                }
                PluginContext.Log.Info($"SetQueuu for order {order.Number}, group {JsonConvert.SerializeObject(queue_group)}, queue {JsonConvert.SerializeObject(parallel_queue)}");
                SetQueue(order.Id, new KitchenOrderAdditionalData() { group_code = queue_group.code, queue_code = parallel_queue.code });
                // Reloaded so the status fallback and later steps see what SetQueue just wrote.
                storedKitchenOrderData = GetKitchenOrderData(order.Id);
            }

            var parentOrder = PluginContext.Operations.TryGetOrderById(order.BaseOrderId);
            // The parent order's status wins; the stored order_state is used only when the parent
            // order cannot be found.
            var orderStatus = parentOrder?.Status ?? storedKitchenOrderData.order_state;
            // A parent whose processed payments equal its result sum is treated as Closed before
            // the POS closes it, so bump rules for paid orders apply at once.
            if (parentOrder != null && parentOrder.ProcessedPaymentsSum == parentOrder.ResultSum && parentOrder.Status != Brarovo.Front.Api.Data.Orders.OrderStatus.Closed && parentOrder.Status != Brarovo.Front.Api.Data.Orders.OrderStatus.Deleted)
            {
                orderStatus = OrderStatus.Closed;
            }
            // Only the first payment's type is used to pick a DisplayOrdersByPayment view mode.
            var paymentItem = parentOrder?.Payments.FirstOrDefault();
            PluginContext.Log.Info("OrderStatus before: " + orderStatus);

            // The kitchen order is fetched again so UpdateOrderData works on its current items.
            UpdateOrderData(PluginContext.Operations.GetKitchenOrderById(order.Id), orderStatus, paymentItem?.Type.Id);
            // Re-read only for the log line; a missing parent is logged as Deleted.
            parentOrder = PluginContext.Operations.TryGetOrderById(order.BaseOrderId);
            PluginContext.Log.Info("OrderStatus after: " + (parentOrder?.Status ?? OrderStatus.Deleted));
        }
        /// <summary>
        /// Creates the first stored state for an order: its queue assignment with empty actions and
        /// items, plus a state history that starts at state 0 for the order and at each item's
        /// current processing status.
        /// </summary>
        private static void SetQueue(Guid id, KitchenOrderAdditionalData kitchenOrderAdditionalData)
        {
            var kitchenOrder = PluginContext.Operations.GetKitchenOrderById(id);
            // Empty lists rather than nulls let later steps iterate and serialize the data without
            // null checks.
            var kitchenOrderData = new KitchenOrderData()
            {
                actions = new List<KVSAction>(),
                items = new List<KitchenOrderItemData>(),
                state = 0,
                queue = kitchenOrderAdditionalData,
                deleted_items = new List<DeletedItemState>(),
                deleted = false,

            };
            // Items that are not product items get a null name, Guid.Empty as product id and zero
            // quantity.
            var kitcheOrderStateData = new KitcheOrderStateData()
            {
                states = new List<StateHistory>() {

                    new StateHistory()
                    {
                        state = 0,
                        changed = DateTime.Now
                    }
                    },
                item_states = kitchenOrder.Items.Select(it => new ItemStateDate()
                {
                    id = it.Id,
                    name = (it as IKitchenOrderProductItem)?.Product.Name,
                    productId = it is IKitchenOrderProductItem ? (it as IKitchenOrderProductItem).Product.Id : Guid.Empty,
                    productQty = (it as IKitchenOrderProductItem)?.Amount ?? 0,
                    states = new List<StateHistory>()
                    {
                        new StateHistory()
                        {
                            changed = DateTime.Now,
                            state = (int)it.ProcessingStatus,
                            terminal = ""
                        }
                    }
                }).ToList()
            };
            // The hash is computed over KDSBalancerPlugin.GetDataForHash output, not over the raw
            // JSON; UpdateKitchenOrderData recomputes it the same way.
            kitchenOrderData.hash = KDSBalancerPlugin.CreateMD5(JsonConvert.SerializeObject(KDSBalancerPlugin.GetDataForHash(PluginContext.Operations.GetKitchenOrderById(id), kitchenOrderData), new JsonSerializerSettings()
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            }));
            // Queue data and state history are written under two separate keys;
            // GetKitchenOrderData reads only the first.
            PluginContext.Operations.AddOrUpdateKitchenOrderExternalData(PluginContext.Operations.GetKitchenOrderById(id), KDSBalancerPlugin.PluginData, JsonConvert.SerializeObject(kitchenOrderData),true);
            PluginContext.Operations.AddOrUpdateKitchenOrderExternalData(PluginContext.Operations.GetKitchenOrderById(id), KDSBalancerPlugin.PluginKitchenOrderStates, JsonConvert.SerializeObject(kitcheOrderStateData),true);

        }

        /// <summary>
        /// Rebuilds all view and bump actions of an order for every configured terminal and stores
        /// them. Returns the stored data, updated or not.
        /// </summary>
        public static KitchenOrderData UpdateOrderData(IKitchenOrder order, OrderStatus state, Guid? paymentTypeId)
        {
            PluginContext.Log.Info($"UpdateOrderData for order {order.Id}, number: {order.Number}");
            // Read only for the stored states of deleted items; it must exist, which Balance
            // ensures through SetQueue.
            var kitchenOrderData = GetKitchenOrderData(order.Id);
            // One action list per order, item and separate modifier, all keyed in one dictionary;
            // an id shared by any two of them makes Add throw.
            Dictionary<Guid, List<KVSAction>> actions = new Dictionary<Guid, List<KVSAction>>();
            actions.Add(order.Id, new List<KVSAction>());

            foreach (var item in order.Items)
            {
                actions.Add(item.Id, new List<KVSAction>());
                if (item is IKitchenOrderProductItem)
                {
                    foreach (var mod in ((item as IKitchenOrderProductItem).Modifiers).Where(a => a.IsSeparate))
                    {
                        actions.Add(mod.Id, new List<KVSAction>());
                    }
                }
            }
            // Terminals are visited in configuration order; several inactive terminals can map to
            // the same backup code, so later terminals merge into the actions of earlier ones.
            foreach (var terminal in Config.Instance.terminals)
            {



                // Null means the order is hidden on this terminal: invisible for the payment type,
                // filtered out, or cancelled.
                var orderAction = getOrderAction(order, terminal, state, paymentTypeId);
                // Null means the terminal and all its backups are inactive, so this terminal
                // contributes nothing.
                string terminalCode = getBackupTerminalCode(terminal, order.Id);
                // Stays true until some item or modifier matches one of the terminal's item
                // predicates.
                bool isEmptyOrder = true;
                if (orderAction != null && terminalCode != null)
                {
                    foreach (var item in order.Items)
                    {

                        // A deleted item is matched against the state stored for it in
                        // deleted_items, not its current processing status; without a stored state
                        // the current status is used.
                        isEmptyOrder = ResolveActions(actions, terminal, terminalCode, isEmptyOrder, item, item.Deleted == true ? kitchenOrderData.deleted_items?.FirstOrDefault(a => a.id == item.Id)?.state : null, state, order);

                        if (item is IKitchenOrderProductItem)
                        foreach (var mod in ((item as IKitchenOrderProductItem).Modifiers).Where(a => a.IsSeparate))
                        {
                            isEmptyOrder = ResolveActions(actions, terminal, terminalCode, isEmptyOrder, mod, mod.Deleted == true ? kitchenOrderData.deleted_items?.FirstOrDefault(a => a.id == mod.Id)?.state : null, state, order);
                        }
                    }



                    // An order with no matching items gets an order-level action only on terminals
                    // that show empty orders.
                    if (!isEmptyOrder || terminal.showEmptyOrders)
                    {
                        // One action per terminal code: an existing entry from another terminal
                        // with the same code keeps the stronger of the two.
                        var orderAccessLevel = actions[order.Id].FirstOrDefault(a => a.terminalCode == terminalCode);
                        if (orderAccessLevel != null)
                        {
                            orderAccessLevel.accessLevel = getBesResolution(orderAction, orderAccessLevel.accessLevel);
                        }
                        else
                        {
                            actions[order.Id].Add(new KVSAction() { terminalCode = terminalCode, accessLevel = orderAction });
                        }

                    }
                }
            }

            // Flattens the order into items followed by their separate modifiers; a modifier takes
            // its parent's deleted flag and records parentItemId.
            var kDSItems = order.Items.SelectMany(item =>
            {
                List<KitchenOrderItemData> itemData = new List<KitchenOrderItemData>();
                itemData.Add(new KitchenOrderItemData()
                {
                    id = item.Id,
                    item = item,
                    deleted = item.Deleted,
                    actions = (actions.ContainsKey(item.Id) ? actions[item.Id] : new List<KVSAction>()).ToList()
                });

                if (item is IKitchenOrderProductItem)
                foreach (var mod in ((item as IKitchenOrderProductItem).Modifiers).Where(a => a.IsSeparate))
                {
                    itemData.Add(new KitchenOrderItemData()
                    {
                        id = mod.Id,
                        item = mod,
                        deleted = item.Deleted,
                        parentItemId = item.Id,
                        actions = actions.ContainsKey(mod.Id) ? actions[mod.Id] : new List<KVSAction>()
                    });
                }

                return itemData;
            });

            // The order key is always present, so the order's own action list, possibly empty, is
            // passed on.
            return UpdateKitchenOrderData(order.Id, actions.ContainsKey(order.Id) ? actions[order.Id] : new List<KVSAction>(), kDSItems.ToList(), state);

        }

        /// <summary>
        /// Applies a terminal's item predicates to one modifier; the first predicate that yields a
        /// resolution wins, and it is merged into any action already held for the same terminal
        /// code. Returns false once anything matched, otherwise the incoming isEmptyOrder
        /// unchanged.
        /// </summary>
        private static bool ResolveActions(Dictionary<Guid, List<KVSAction>> actions, Terminal terminal, string terminalCode, bool isEmptyOrder, IKitchenOrderModifierItem item, int? processing_status, OrderStatus state, IKitchenOrder order)
        {
            PredicateResolution orderAction = null;
            var itemAccessLevel = actions[item.Id].FirstOrDefault(a => a.terminalCode == terminalCode);
            // Predicate order matters: an earlier match stops the search even if a later predicate
            // would allow a bump.
            foreach (var predicat in terminal.mainItemsPredicates)
            {
                var itemAction = resolvePredicateForItem(item, predicat, processing_status, terminal, state, order);
                if (itemAction != null)
                {
                    orderAction = itemAction;
                    break;
                }

            }

            if (orderAction != null)
            {
                isEmptyOrder = false;
                if (itemAccessLevel != null)
                {
                    itemAccessLevel.accessLevel = getBesResolution(orderAction, itemAccessLevel.accessLevel);
                }
                else
                {
                    actions[item.Id].Add(new KVSAction() { accessLevel = orderAction, terminalCode = terminalCode });

                }
            }

            // The flag is carried through calls, so one match anywhere marks the order non-empty
            // for this terminal.
            return isEmptyOrder;
        }

        /// <summary>
        /// Same resolution as the modifier overload, for cooking items.
        /// </summary>
        private static bool ResolveActions(Dictionary<Guid, List<KVSAction>> actions, Terminal terminal, string terminalCode, bool isEmptyOrder, IKitchenOrderCookingItem item, int? processing_status, OrderStatus state, IKitchenOrder order)
        {
            PredicateResolution orderAction = null;
            var itemAccessLevel = actions[item.Id].FirstOrDefault(a => a.terminalCode == terminalCode);
            foreach (var predicat in terminal.mainItemsPredicates)
            {
                var itemAction = resolvePredicateForItem(item, predicat, processing_status, terminal, state, order);
                if (itemAction != null)
                {
                    orderAction = itemAction;
                    break;
                }

            }

            if (orderAction != null)
            {
                isEmptyOrder = false;
                if (itemAccessLevel != null)
                {
                    itemAccessLevel.accessLevel = getBesResolution(orderAction, itemAccessLevel.accessLevel);
                }
                else
                {
                    actions[item.Id].Add(new KVSAction() { accessLevel = orderAction, terminalCode = terminalCode });

                }
            }

            return isEmptyOrder;
        }

        /// <summary>
        /// Replaces the actions, items and status flags of the stored data and writes it back only
        /// if something changed or no hash exists yet. Printing is checked only on such writes.
        /// </summary>
        private static KitchenOrderData UpdateKitchenOrderData(Guid id, List<KVSAction> kVSActions, List<KitchenOrderItemData> kitchenOrderItemDatas, OrderStatus status)
        {
            PluginContext.Log.Info("UpdateKitchenOrderData");
            // The stored data must exist; a null here fails on the first assignment.
            var data = GetKitchenOrderData(id);
            // The data is serialized before and after the changes; the hash is not changed in
            // between, so only actions, items and status flags decide the comparison.
            var oldData = JsonConvert.SerializeObject(data, new JsonSerializerSettings()
            {
                Formatting = Formatting.Indented,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            });
            data.actions = kVSActions;
            data.items = kitchenOrderItemDatas;
            // Deleted maps to deleted and Closed to paid; any other status clears both flags.
            data.deleted = status == OrderStatus.Deleted;
            data.paid = status == OrderStatus.Closed;
            data.order_state = status;
            var serializeObject = JsonConvert.SerializeObject(data, new JsonSerializerSettings()
            {
                Formatting = Formatting.Indented,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            });
            var kitchenOrder = PluginContext.Operations.GetKitchenOrderById(id);
            // An empty hash forces a write even for unchanged data, e.g. after data stored without
            // a hash.
            if (serializeObject != oldData || string.IsNullOrEmpty(data.hash))
            {
                // Items with no action on any terminal are only logged; they stay in the stored
                // items.
                foreach (var item in data.items)
                {
                    if (item.actions.Count == 0)
                    {
                        PluginContext.Log.Info("No action for item: " + JsonConvert.SerializeObject(item.item, new JsonSerializerSettings()
                        {
                            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                        }));
                    }
                }
                PluginContext.Log.Info($"Update external data (order number {kitchenOrder.Number}): {serializeObject}");
                // The hash is refreshed before printing and saving so the stored copy carries it.
                data.hash = KDSBalancerPlugin.CreateMD5(JsonConvert.SerializeObject(KDSBalancerPlugin.GetDataForHash(PluginContext.Operations.GetKitchenOrderById(id), data), new JsonSerializerSettings()
                {
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                }));
                // Printing runs before the write, so a slip can print even if the write later
                // fails.
                CheckPrinting(id, data);
                PluginContext.Operations.AddOrUpdateKitchenOrderExternalData(PluginContext.Operations.GetKitchenOrderById(id), KDSBalancerPlugin.PluginData, JsonConvert.SerializeObject(data),true);
            }
            else
            {
                PluginContext.Log.Info($"Data not changed");

            }

            // The updated object is returned whether or not it was written.
            return data;

        }

        /// <summary>
        /// Prints grill slips for each item on each specification_grill terminal that holds an
        /// action for it, unless that item is unchanged since its last print there.
        /// </summary>
        private static void CheckPrinting(Guid kitchenOrderId, KitchenOrderData data)
        {
            PluginContext.Log.Info("Check printing for order " + kitchenOrderId);
            var kitchenOrder = PluginContext.Operations.GetKitchenOrderById(kitchenOrderId);
            foreach (var item in data.items)
            {
                foreach (var action in item.actions)
                {
                    // Terminal codes in actions come from the configured terminals, so the lookup
                    // is expected to find one.
                    var terminal = Config.Instance.terminals.FirstOrDefault(a => a.code == action.terminalCode);
                    if (terminal.printingStatus == PrintingStatus.specification_grill)
                    {
                        // Only top-level items are searched, so separate modifier entries are
                        // skipped here.
                        var cookingItem = kitchenOrder.Items.FirstOrDefault(a => a.Id == item.id);
                        // This check also creates the printedKitchenOrders dictionary that
                        // PrintKitchenOrder writes into.
                        if (cookingItem == null || IsItemPrintedOnTerminal(terminal, cookingItem))
                        {
                            continue;
                        }
                        PrintKitchenOrder(kitchenOrder, terminal, data.queue, item.id);
                    };
                }
            }
        }

        /// <summary>
        /// True when the item's current JSON hash equals the hash stored for it on this terminal;
        /// any change in the item's serialized data, such as status or deletion, makes it print
        /// again.
        /// </summary>
        private static bool IsItemPrintedOnTerminal(Terminal terminal, IKitchenOrderCookingItem item)
        {
            if (terminal.printedKitchenOrders == null)
            {
                terminal.printedKitchenOrders = new Dictionary<Guid, string>();
            }

            var myDataHash = KDSBalancerPlugin.CreateMD5(JsonConvert.SerializeObject(item, new JsonSerializerSettings()
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            }));
            if (terminal.printedKitchenOrders.ContainsKey(item.Id) &&
                terminal.printedKitchenOrders[item.Id] == myDataHash)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Picks the strongest resolution: Bump scores 10 plus its target status code, View scores
        /// its code or 0. E.g. View 0 against Bump to order code 3 (13): the Bump wins; on a tie
        /// the first argument wins, which in this class is the new resolution.
        /// </summary>
        private static PredicateResolution getBesResolution(params PredicateResolution[] resolutions)
        {
            return resolutions.OrderByDescending(a => (a.action == KVSAccessLevel.Bump ? 10 : 0) + (a.bumpToStatusCode ?? 0)).FirstOrDefault();


        }

        /// <summary>
        /// Yields a resolution only when the predicate's production place is the item's kitchen,
        /// and, if the predicate names a preparation status, the item is in it; null means the
        /// predicate does not apply.
        /// </summary>
        private static PredicateResolution resolvePredicateForItem(IKitchenOrderCookingItem item, MainItemsPredicate predicate, int? processing_status, Terminal terminal, OrderStatus state, IKitchenOrder order)
        {
            PredicateResolution result = null;
            if (predicate.productionPlaceCode == item.Kitchen.Id.ToString())
            {

                // An unknown status name maps to null, which never equals an int, so such a
                // predicate never matches.
                if (predicate.preparationStatusCode != null && getPreparationItemStatusCode(predicate.preparationStatusCode) != (processing_status ?? (int)item.ProcessingStatus))
                {
                    return result;
                }

                // Without a bump target the item is view-only.
                if (!String.IsNullOrEmpty(predicate.bumpToStatusCode))
                {
                    // Terminals that may not bump unpaid orders bump only once the order is Closed
                    // or Deleted, or its parent order's payments cover its sum; before that they
                    // only view.
                    if (terminal.bumpUnpaidOrders == false)
                    {
                        PluginContext.Log.Info($"BumpToStatusCode: {predicate.bumpToStatusCode}, order status:{state}, bumpUnpaidOrders: {terminal.bumpUnpaidOrders}");
                        if (state == OrderStatus.Closed ||
                            state == OrderStatus.Deleted ||
                            PluginContext.Operations.TryGetOrderById(order.BaseOrderId)?.ProcessedPaymentsSum ==
                            PluginContext.Operations.TryGetOrderById(order.BaseOrderId)?.ResultSum)
                        {
                            result = new PredicateResolution()
                            {
                                action = KVSAccessLevel.Bump,
                                bumpToStatusCode = getPreparationItemStatusCode(predicate.bumpToStatusCode)
                            };
                        }
                        else
                        {
                            result = new PredicateResolution()
                            {
                                action = KVSAccessLevel.View
                            };
                        }
                    }
                    else
                    {
                        result = new PredicateResolution()
                        {
                            action = KVSAccessLevel.Bump,
                            bumpToStatusCode = getPreparationItemStatusCode(predicate.bumpToStatusCode)
                        };
                    }
                }
                else
                {
                    result = new PredicateResolution()
                    {
                        action = KVSAccessLevel.View,
                    };
                };
            }

            return result;
        }
        /// <summary>
        /// Same rules as the cooking item overload, for modifiers.
        /// </summary>
        private static PredicateResolution resolvePredicateForItem(IKitchenOrderModifierItem item, MainItemsPredicate predicate, int? processing_status, Terminal terminal, OrderStatus state, IKitchenOrder order)
        {
            PredicateResolution result = null;
            if (predicate.productionPlaceCode == item.Kitchen.Id.ToString())
            {

                if (predicate.preparationStatusCode != null && getPreparationItemStatusCode(predicate.preparationStatusCode) != (processing_status ?? (int)item.ProcessingStatus))
                {
                    return result;
                }

                if (!String.IsNullOrEmpty(predicate.bumpToStatusCode))
                {
                    if (terminal.bumpUnpaidOrders == false)
                    {
                        PluginContext.Log.Info($"BumpToStatusCode: {predicate.bumpToStatusCode}, order status:{state}, bumpUnpaidOrders: {terminal.bumpUnpaidOrders}");
                        if (state == OrderStatus.Closed ||
                            state == OrderStatus.Deleted ||
                            PluginContext.Operations.TryGetOrderById(order.BaseOrderId)?.ProcessedPaymentsSum ==
                            PluginContext.Operations.TryGetOrderById(order.BaseOrderId)?.ResultSum)
                        {
                            result = new PredicateResolution()
                            {
                                action = KVSAccessLevel.Bump,
                                bumpToStatusCode = getPreparationItemStatusCode(predicate.bumpToStatusCode)
                            };
                        }
                        else
                        {
                            result = new PredicateResolution()
                            {
                                action = KVSAccessLevel.View
                            };
                        }
                    }
                    else
                    {
                        result = new PredicateResolution()
                        {
                            action = KVSAccessLevel.Bump,
                            bumpToStatusCode = getPreparationItemStatusCode(predicate.bumpToStatusCode)
                        };
                    }
                }
                else
                {
                    result = new PredicateResolution()
                    {
                        action = KVSAccessLevel.View,
                    };
                };
            }

            return result;
        }

        /// <summary>
        /// Maps item-level status names to processing status values; QUEUED and READY_FOR_COOKING
        /// both map to ReadyForCooking, and unknown names give null.
        /// </summary>
        private static int? getPreparationItemStatusCode(string preparationStatusCode)
        {
            switch (preparationStatusCode)
            {
                case "QUEUED":
                    return (int)KitchenOrderItemProcessingStatus.ReadyForCooking;
                case "READY_FOR_COOKING":
                    return (int)KitchenOrderItemProcessingStatus.ReadyForCooking;
                case "COOKING_1":
                    return (int)KitchenOrderItemProcessingStatus.Cooking1;
                case "COOKING_2":
                    return (int)KitchenOrderItemProcessingStatus.Cooking2;
                case "COOKING_3":
                    return (int)KitchenOrderItemProcessingStatus.Cooking3;
                case "COOKING_4":
                    return (int)KitchenOrderItemProcessingStatus.Cooking4;
                case "COMPLETED":
                    return (int)KitchenOrderItemProcessingStatus.Completed;
                case "SERVED":
                    return (int)KitchenOrderItemProcessingStatus.Served;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Order-level status scale 0 to 4, separate from item statuses; it has no COOKING_1 to
        /// COOKING_3, e.g. "COMPLETED" gives 3.
        /// </summary>
        private static int? getPreparationOrderStatusCode(string preparationStatusCode)
        {
            switch (preparationStatusCode)
            {
                case "QUEUED":
                    return 0;
                case "READY_FOR_COOKING":
                    return 1;
                case "COOKING_4":
                    return 2;
                case "COMPLETED":
                    return 3;
                case "SERVED":
                    return 4;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Maps 0 to 6 to item status names; any other value gives an empty string.
        /// </summary>
        private static string getItemStatusName(int preparationStatusCode)
        {
            switch (preparationStatusCode)
            {
                case 0:
                    return "READY_FOR_COOKING";
                case 1:
                    return "COOKING_1";
                case 2:
                    return "COOKING_2";
                case 3:
                    return "COOKING_3";
                case 4:
                    return "COOKING_4";
                case 5:
                    return "COMPLETED";
                case 6:
                    return "SERVED";
                default:
                    return "";

            }
        }
        /// <summary>
        /// Inverse of getPreparationOrderStatusCode, e.g. 3 gives "COMPLETED"; out-of-range values
        /// give an empty string.
        /// </summary>
        private static string getOrderStatusName(int preparationStatusCode)
        {
            switch (preparationStatusCode)
            {
                case 0:
                    return "QUEUED";
                case 1:
                    return "READY_FOR_COOKING";
                case 2:
                    return "COOKING_4";
                case 3:
                    return "COMPLETED";
                case 4:
                    return "SERVED";
                default:
                    return "";

            }
        }
        /// <summary>
        /// Chooses the terminal code that should receive this terminal's actions: itself while
        /// active, itself while inactive for orders listed in its order_ids, otherwise its first
        /// active backup in listed order, or null if none is active.
        /// </summary>
        private static string getBackupTerminalCode(Terminal terminal, Guid orderId)
        {
            if (terminal.isActive)
            {
                return terminal.code;
            }
            else if (terminal.order_ids?.Contains(orderId) ?? false)
            {
                PluginContext.Log.Info("Keep order " + orderId + " on terminal " + terminal.code);
                return terminal.code;
            }
            else
            {
                // Backups are tried in listed order; an inactive backup's own backups are not
                // followed.
                var backup = terminal.backupTerminalCodes.Select(code => Config.Instance.terminals.FirstOrDefault(x => x.code == code)).FirstOrDefault(a => a.isActive);
                return backup?.code;

            }
        }

        /// <summary>
        /// Decides whether and how a terminal shows the whole order: null hides it, otherwise View
        /// or Bump, with the payment-based view mode attached.
        /// </summary>
        private static PredicateResolution getOrderAction(IKitchenOrder order, Terminal terminal, OrderStatus state, Guid? paymentTypeId)
        {
            PredicateResolution result = null;
            var ordersPredicate = terminal.ordersPredicate;
            // The view mode comes from the entry whose payment type matches the first payment's
            // type; without a match it stays null.
            var viewMode = terminal.DisplayOrdersByPayment?.FirstOrDefault(a => a.PaymentTypeId == paymentTypeId)?.ViewMode;
            // "INVISIBLE" hides the order before any other filter is checked.
            if (viewMode == "INVISIBLE")
            {
                return null;
            }
            // Each filter list that is empty means no restriction; the order must pass the order
            // type, queue, source and status filters in turn.
            if (ordersPredicate.showOrderTypes.Count == 0 || ordersPredicate.showOrderTypes.Contains(order.OrderType?.Id.ToString()))
            {
                if (ordersPredicate.showQueueCodes.Count == 0 || ordersPredicate.showQueueCodes.Contains(GetKitchenOrderData(order.Id).queue.queue_code))
                {
                    if (ordersPredicate.showSourceCodes.Count == 0 || ordersPredicate.showSourceCodes.Contains(order.OriginName))
                    {
                        // The stored numeric state is turned back into its name, e.g. 1 into
                        // "READY_FOR_COOKING", to compare with the configured names.
                        if (ordersPredicate.showStatuses.Count == 0 || ordersPredicate.showStatuses.Contains(getOrderStatusName(GetKitchenOrderData(order.Id).state)))
                        {
                            // Cancelled orders are hidden unless the terminal shows them, even
                            // when every filter matched.
                            if (state == OrderStatus.Deleted && terminal.showCancelledOrders == false)
                            {
                                PluginContext.Log.Info($"showCancelledOrders false and order state is Deleted");
                                return null;
                            }
                            // Same payment-gated bump rule as for items, but the target uses the
                            // order-level status scale.
                            if (!String.IsNullOrEmpty(ordersPredicate.bumpToStatusCode))
                            {
                                if (terminal.bumpUnpaidOrders == false)
                                {
                                    PluginContext.Log.Info($"BumpToStatusCode: {ordersPredicate.bumpToStatusCode}, order status:{state}, bumpUnpaidOrders: {terminal.bumpUnpaidOrders}");
                                    if (state == OrderStatus.Closed ||
                                        state == OrderStatus.Deleted ||
                                        PluginContext.Operations.TryGetOrderById(order.BaseOrderId)?.ProcessedPaymentsSum ==
                                        PluginContext.Operations.TryGetOrderById(order.BaseOrderId)?.ResultSum)
                                    {
                                        result = new PredicateResolution()
                                        {
                                            action = KVSAccessLevel.Bump,
                                            bumpToStatusCode = getPreparationOrderStatusCode(ordersPredicate.bumpToStatusCode)
                                        };
                                    }
                                    else
                                    {
                                        result = new PredicateResolution()
                                        {
                                            action = KVSAccessLevel.View
                                        };
                                    }
                                }
                                else
                                {
                                    result = new PredicateResolution()
                                    {
                                        action = KVSAccessLevel.Bump,
                                        bumpToStatusCode = getPreparationOrderStatusCode(ordersPredicate.bumpToStatusCode)
                                    }; ;
                                }
                            }
                            else
                            {
                                result = new PredicateResolution()
                                {
                                    action = KVSAccessLevel.View
                                }; ;
                            }
                        }
                    }
                }
            }

            // Only a visible result carries the view mode; a null result stays null.
            if (result != null)
            {
                result.viewMode = viewMode;
            }
            return result;
        }
        /// <summary>
        /// Returns the chosen queue group and its least-loaded eligible queue; either is null when
        /// none fits.
        /// </summary>
        private static (QueueGroup, Queue) FindQueue(IKitchenOrder order, string source, List<string> places)
        {
            PluginContext.Log.Info($"Places for check {JsonConvert.SerializeObject(places)}");
            // Load counts depend on balancingMode; queues missing from the counts are treated as
            // empty.
            var queue_count = CalculateQueueCount();
            // A group bound to the order's source is preferred; a group with no sources is the
            // fallback. Either needs an active queue that restricts none of the order's production
            // places.
            var queueGroup = Config.Instance.queueGroups.FirstOrDefault(a => a.sources.Contains(source) && a.queues.Any(b => b.isActive && b.restrictedProductionPlaces.Intersect(places).Count() == 0)) ?? Config.Instance.queueGroups.FirstOrDefault(a=> a.sources.Count == 0 && a.queues.Any(b => b.isActive && b.restrictedProductionPlaces.Intersect(places).Count() == 0));
            PluginContext.Log.Info($"Find groups: {JsonConvert.SerializeObject(queueGroup)}");

            // Eligible queues are sorted by load, then by code; e.g. loads {1: 4, 2: 2, 3: 2}
            // choose queue 2.
            var candidateQueues = (queueGroup?.queues?.Where(a => a.isActive && a.restrictedProductionPlaces?.Intersect(places).Count() == 0).Select(a => (a, queue_count.ContainsKey(a.code) ? queue_count[a.code] : 0)).OrderBy(a => a.Item2).ThenBy(a => a.a.code));
            PluginContext.Log.Info($"Queues for order {order.Number}: {JsonConvert.SerializeObject(candidateQueues)}");
            // Without a group the whole expression is null, so the queue is null as well.
            var queue = candidateQueues?.FirstOrDefault().a;
            return (queueGroup, queue);

        }
        /// <summary>
        /// Reads and parses the plugin's stored JSON for a kitchen order; returns null when nothing
        /// is stored or when lookup or parsing throws.
        /// </summary>
        public static KitchenOrderData GetKitchenOrderData(Guid id)
        {
            try
            {
                var data = PluginContext.Operations.TryGetKitchenOrderExternalDataByKey(PluginContext.Operations.GetKitchenOrderById(id), KDSBalancerPlugin.PluginData);
                if (null == data)
                {
                    return null;
                }
                return JsonConvert.DeserializeObject<KitchenOrderData>(data);
            }
            catch
            {
                // Lookup and parse errors are folded into null, the same result as missing data,
                // so callers cannot tell them apart.
                return null;
            }
        }
    }
}

/*
 * Fixes the NATS consumer settings for the orders part of the FRONT_OUT stream by overriding the
 * base settings' stream, subject, subject prefix, consumer name and route list with constant
 * values.
 */
using System.Collections.Generic;
using galveRio.Nats.Contracts;

namespace galveRio.OrdersService.Contracts.Front
{
    public class NatsConsumerOutSettingsOrdersFront: NatsConsumerOutSettings
    {
        public override string Stream => "FRONT_OUT";
        /// <summary>
        /// The subject lies under the SubjectNamePrefix value: "front_out." followed by "orders".
        /// </summary>
        public override string Subject => "front_out.orders";

        public override string SubjectNamePrefix => "front_out.";
        public override string Consumer => "front_out_consumer_orders";
        /// <summary>
        /// Sixteen routes, each "Orders/" plus a message name; the expression body builds a new
        /// array on every read of the property.
        /// </summary>
        protected override IEnumerable<string> Routes => new[]
        {
            "Orders/OrderCreated",
            "Orders/SaveFullOrderUpdate",
            "Orders/SaveKitchenOrder",
            "Orders/SaveOrderExternalDataDeleted",
            "Orders/SaveOrderExternalDataUpdated",
            "Orders/SaveOrderUpdates",
            "Orders/SaveReserve",
            "Orders/SaveTableOrder",
            "Orders/SetKitchenOrderDeleted",
            "Orders/SetOrderDeleted",
            "Orders/SetOrderError",
            "Orders/SetReserveDeleted",
            "Orders/SetReserveError",
            "Orders/SetTableOrderDeleted",
            "Orders/SetTableOrderError",
            "Orders/SaveOrder"
        };
    }
}

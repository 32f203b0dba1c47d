/*
 * Exercises the front order contracts as xUnit theories and facts. Each test builds a request or
 * model through its constructor, sometimes after a ToJson/FromJson round trip, and asserts either
 * that construction succeeds or which exception and parameter name it throws. A member-data theory
 * checks that transport exceptions carry a fixed error code and message, refuse retry and write
 * the code into their JSON. The last test pins the exact set of routes the NATS consumer settings
 * for the orders front accept. The tests share no state, and each one creates its own objects with
 * fresh Guids.
 */
using System;
using galveRio.OrdersService.Contracts.Front.Common;
using galveRio.OrdersService.Contracts.Front.Exceptions;
using galveRio.OrdersService.Contracts.Front.Incoming;
using Incoming = galveRio.OrdersService.Contracts.Front.Incoming;
using Outcoming = galveRio.OrdersService.Contracts.Front.Outcoming;
using galveRio.OrdersService.Contracts.Front.Outcoming;
using galveRio.OrdersService.Contracts.Front.Outcoming.Common;
using galveRio.OrdersService.Contracts.Front.Outcoming.Exceptions;
using galveRio.OrdersService.Contracts.Front.Outcoming.KitchenOrder;
using galveRio.Common.Contracts;
using galveRio.Nats.Contracts;
using galveRio.OrdersService.Contracts.Front;
using galveRio.Utils;
using Xunit;
using In = galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder;
using Out = galveRio.OrdersService.Contracts.Front.Outcoming.Order;

namespace OrdersContracts.Tests
{
    /// <summary>Validation rules of the order contracts, their exception codes and the NATS route filter.</summary>
    public class OrderRulesTests
    {
        [Theory]
        [InlineData(true, null, null, true)]
        [InlineData(false, "a@b.c", null, true)]
        [InlineData(false, null, "+70000000000", true)]
        [InlineData(false, "", "", false)]
        [InlineData(false, null, null, false)]
        public void ChequeAdditionalInfoNeedsAReceiptChannel(bool needReceipt, string email, string phone, bool valid)
        {
            // The lambda defers construction, so one delegate serves both outcomes. It is called
            // directly when the row is valid and handed to Assert.Throws when it is not. Per the
            // rows, a receipt channel is needed only when needReceipt is true, and empty strings
            // count as no channel.
            var create = () => new ChequeAdditionalInfo(needReceipt, email, null, phone, null, false);
            // A bare call is the whole assertion: any exception thrown here fails the test.
            if (valid) create();
            else Assert.Throws<ArgumentException>(create);
        }

        [Theory]
        [InlineData(true, false, null, true)]
        [InlineData(false, true, null, true)]
        [InlineData(false, false, "", true)]
        [InlineData(false, false, null, false)]
        public void DeliveryPointNeedsCoordinatesAddressOrCartographyId(bool coordinates, bool address, string cartographyId, bool valid)
        {
            // Builds the incoming and outgoing variants from the same flags so that one rule is
            // checked on both contracts. The row with an empty cartography id is valid, so the
            // rule tests for null rather than for emptiness.
            var incoming = () => new In.DeliveryPoint(coordinates ? new In.Coordinates(1, 2) : null,
                address ? new In.Address(new In.Street(null, null, "Main", null), null, "1", null, null, null, null, null, null) : null,
                cartographyId, null);
            var outgoing = () => new Out.DeliveryPoint(coordinates ? new Out.Coordinates(1, 2) : null,
                address ? new Out.Address(new Out.Street(Guid.NewGuid(), "Main", new Out.City(Guid.NewGuid(), "City")), null, "1", null, null, null, null, null, null) : null,
                cartographyId, null);
            if (valid)
            {
                incoming();
                outgoing();
                return;
            }
            // The two sides fail differently. The incoming point throws the contract's own
            // DeliveryPointException with its error code, while the outgoing one throws
            // ArgumentNullException naming coordinates.
            Assert.Equal("INCORRECT_DELIVERY_POINT", Assert.Throws<DeliveryPointException>(incoming).ErrorCode);
            Assert.Equal("coordinates", Assert.Throws<ArgumentNullException>(outgoing).ParamName);
        }

        [Theory]
        [InlineData(DeliveryStatus.Delivered, false, false)]
        [InlineData(DeliveryStatus.Delivered, true, true)]
        [InlineData(DeliveryStatus.OnWay, false, true)]
        public void DeliveredStatusNeedsADate(DeliveryStatus status, bool withDate, bool valid)
        {
            // Only Delivered requires a date; the OnWay row without a date is valid.
            var create = () => new UpdateDeliveryStatusRequest(Guid.NewGuid(), status, withDate ? DateTime.UtcNow : null);
            if (valid) create();
            else Assert.Equal("deliveryDate", Assert.Throws<ArgumentNullException>(create).ParamName);
        }

        [Theory]
        [InlineData(true, "+70000000000", true)]
        [InlineData(false, null, true)]
        [InlineData(true, " ", false)]
        [InlineData(true, null, false)]
        public void TableOrderCustomerNeedsAPhone(bool withCustomer, string phone, bool valid)
        {
            // The customer is optional. When one is present the phone must not be blank: both " "
            // and null throw for "phone", and a valid phone is kept exactly as given.
            var customer = withCustomer ? new In.RegularCustomer(null, "Ann", null, null, null, null, false, null, Gender.NotSpecified) : null;
            // The cheque info asks for a receipt with no email or phone, which the first theory
            // shows is accepted, so only the phone rule can fail here.
            var create = () => new CreateTableOrderRequest(Guid.NewGuid(), null, new[] { Guid.NewGuid() }, new In.OrderItem[0], null,
                null, null, null, null, null, false, null, customer, phone, new ChequeAdditionalInfo(true, null, null, null, null, false),
                null, null, false, false, null, null);
            if (valid) Assert.Equal(phone, create().Phone);
            else Assert.Equal("phone", Assert.Throws<ArgumentNullException>(create).ParamName);
        }

        [Fact]
        public void BraratroCardPaymentNeedsAdditionalData()
        {
            // The card payment constructor refuses null additional data.
            Assert.Throws<ArgumentNullException>(() => new In.BraratroCardPayment(1, Guid.NewGuid(), false, null, false, false));
            // Serializes a valid payment, then renames its additional-data property so that the
            // JSON no longer carries it. Reading it back must raise the same ArgumentNullException
            // as the constructor.
            var json = new In.Payment[] { new In.BraratroCardPayment(1, Guid.NewGuid(), false, new BraratroCardPaymentAdditionalData("1", default), false, false) }
                .ToJson().Replace("\"paymentAdditionalData\"", "\"ignored\"");
            Assert.Throws<ArgumentNullException>(() => json.FromJson<In.Payment[]>());
        }

        [Theory]
        [InlineData(null, true)]
        [InlineData(false, false)]
        public void ProblemWithoutAFlagIsAProblem(bool? flag, bool expected)
        {
            // A null flag is read as a problem, and an explicit false is not.
            Assert.Equal(expected, new Out.Problem(flag, null).HasProblem);
        }

        [Theory]
        [InlineData("latin", "cyrillic", "latin")]
        [InlineData(null, "cyrillic", "cyrillic")]
        public void UpdateOrderTakesEitherCommentSpelling(string comment, string cyrillicComment, string expected)
        {
            // The named argument сomment starts with a Cyrillic letter, so it is a separate
            // parameter from the Latin comment. Per the rows, the Latin value wins when set, and
            // the Cyrillic one is used only when the Latin one is null.
            var request = new UpdateOrderRequest(Guid.NewGuid(), Guid.NewGuid(), null, null, "+7", null, null, 0, 1, null,
                Out.OrderStatus.New, DeliveryStatus.New, null, null, DateTime.UtcNow, DateTime.UtcNow, null, null, null, null, null, null, null,
                comment, null, null, null, null, null, new Out.GuestsInfo(1, false), new Out.OrderItem[0], null, null, null, null, null, 0, 0,
                new TerminalGroup(Guid.NewGuid(), "Group"), null, null, null, null, null, сomment: cyrillicComment);
            Assert.Equal(expected, request.Comment);
        }

        [Theory]
        [InlineData(null, 0)]
        [InlineData(7, 7)]
        public void KitchenOrderRevisionDefaultsToZero(int? revision, int expected)
        {
            // The revision is the last argument; null gives FrontRevision 0 and 7 stays 7.
            var request = new UpdateKitchenOrderRequest(Guid.NewGuid(), null, 1, Guid.NewGuid(), null, new KitchenOrderCookingItem[0], Guid.NewGuid(),
                null, false, 0, null, null, revision);
            Assert.Equal(expected, request.FrontRevision);
        }

        [Fact]
        public void ReserveTableFullUpdateAndReserveUpdateKeepWhatTheyAreBuiltWith()
        {
            var (sectionId, organizationId) = (Guid.NewGuid(), Guid.NewGuid());
            // The JSON round trip checks that the section id survives serialization, not just
            // construction.
            var table = new Incoming.Reserve.Table(Guid.NewGuid(), sectionId).ToJson().FromJson<Incoming.Reserve.Table>();
            Assert.Equal(sectionId, table.RestaurantSectionId);

            var order = new CreateOrderRequest(Guid.NewGuid(), Guid.NewGuid(), null, new In.OrderItem[0], null, null, "+7", Guid.NewGuid(),
                null, null, null, null, null, null, new In.AnonymousCustomer("Bob"), null, false);
            var update = new Incoming.UpdateOrder.FullOrderUpdateRequest(Guid.NewGuid(), organizationId, order, null, null, null, null, false, null);
            Assert.Equal(organizationId, update.ToJson().FromJson<Incoming.UpdateOrder.FullOrderUpdateRequest>().OrganizationId);

            var reserve = new UpdateReserveRequest(Guid.NewGuid(), Guid.NewGuid(), null, new Out.RegularCustomer(Guid.NewGuid(), "Ann", null, null, Gender.NotSpecified, false, null, null),
                2, null, 60, false, Outcoming.Reserve.ReserveStatus.New, null, new Outcoming.Reserve.Table[0], DateTime.UtcNow, null, 1, 7,
                new TerminalGroup(Guid.NewGuid(), "Group"), null, null);
            // Parses the raw JSON instead of reading a property, so both the wire name
            // frontRevision and the value 7 passed to the constructor are checked.
            Assert.Equal(7, (int)Newtonsoft.Json.Linq.JObject.Parse(reserve.ToJson())["frontRevision"]);
        }

        public static TheoryData<TransportException, string, string> Exceptions()
        {
            // The not-found message embeds the id, so it is generated once and used in both the
            // exception and the expected text.
            var id = Guid.NewGuid();
            return new TheoryData<TransportException, string, string>
            {
                { new CancelOrderCommonException("Order is closed."), "CANCEL_ORDER_COMMON", "Order is closed." },
                { new CancelOrderWithPaymentsException(), "CANCEL_ORDER_WITH_PAYMENTS", "Cannot cancel the order with payments." },
                { new OrderNotFoundException(id), "ORDER_NOT_FOUND", $"Cannot find an order with id {id}" },
                { new DeliveryPointException(), "INCORRECT_DELIVERY_POINT", "Coordinates or Address or ExternalCartographyId is required." },
            };
        }

        [Theory]
        [MemberData(nameof(Exceptions))]
        public void ExceptionsCarryTheirCodes(TransportException exception, string code, string message)
        {
            // Every listed exception must report its code and message and refuse retry. The
            // Contains check matches the exact text "errorCode": " with a space after the colon,
            // so it depends on how ToJson formats the output.
            Assert.Equal(code, exception.ErrorCode);
            Assert.Equal(message, exception.Message);
            Assert.False(exception.AllowRetry);
            Assert.Contains($"\"errorCode\": \"{code}\"", exception.ToJson());
        }

        /// <summary>
        /// Every route the orders consumer must accept, ending with the SaveOrder constant from the
        /// outgoing route names.
        /// </summary>
        private static readonly string[] OrdersRoutes =
        {
            "Orders/OrderCreated", "Orders/SaveFullOrderUpdate", "Orders/SaveKitchenOrder", "Orders/SaveOrderExternalDataDeleted",
            "Orders/SaveOrderExternalDataUpdated", "Orders/SaveOrderUpdates", "Orders/SaveReserve", "Orders/SaveTableOrder",
            "Orders/SetKitchenOrderDeleted", "Orders/SetOrderDeleted", "Orders/SetOrderError", "Orders/SetReserveDeleted",
            "Orders/SetReserveError", "Orders/SetTableOrderDeleted", "Orders/SetTableOrderError", Outcoming.RouteNames.SaveOrder,
        };

        [Fact]
        public void NatsOrdersConsumerAcceptsExactlyItsRoutes()
        {
            NatsConsumerOutSettings settings = new NatsConsumerOutSettingsOrdersFront();
            Assert.All(OrdersRoutes, route => Assert.True(settings.Accepts(route), route));
            // The negative cases show that matching is exact. A route from the same contracts, a
            // lowercase prefix, a trailing space, another subject, the empty string and null are
            // all refused.
            Assert.All(new[] { Outcoming.RouteNames.SendSms, Incoming.RouteNames.CreateOrder, "orders/SaveOrder", "Orders/SaveOrder ", "Transport/Handshake", "", null },
                route => Assert.False(settings.Accepts(route), route));
        }
    }
}

/*
 * Checks the rules that the public API contract constructors enforce. Table-driven theories feed
 * labelled actions whose construction or throw must fail in a set way: a bad request as an
 * ApiException with status 400 and a given error code, a missing or conflicting argument as an
 * ArgumentException, and a result envelope lacking the payload its status needs as an
 * ArgumentNullException. Matching facts show boundary values and allowed alternatives being
 * accepted, defaults filled in, loyalty info taken from the card info, and the reserve front
 * timeout chosen from the settings first.
 */
using System;
using System.Collections.Generic;
using System.Net;
using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts.Address;
using galveRio.PublicApi.Contracts.Commands;
using galveRio.PublicApi.Contracts.Commands.CollectOrganizationLogs;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Common;
using galveRio.PublicApi.Contracts.Deliveries.Drafts;
using galveRio.PublicApi.Contracts.Deliveries.Request;
using galveRio.PublicApi.Contracts.Deliveries.Request.Light;
using galveRio.PublicApi.Contracts.DeliveryRestrictions.AllowedRestrictions;
using galveRio.PublicApi.Contracts.Errors;
using galveRio.PublicApi.Contracts.Exceptions;
using galveRio.PublicApi.Contracts.GeneralSettings;
using galveRio.PublicApi.Contracts.Internal.Dictionaries;
using galveRio.PublicApi.Contracts.Internal.Exceptions;
using galveRio.PublicApi.Contracts.Internal.Notifications;
using galveRio.PublicApi.Contracts.Internal.Uoc;
using galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure;
using galveRio.PublicApi.Contracts.Orders.Common;
using galveRio.PublicApi.Contracts.Organizations;
using galveRio.PublicApi.Contracts.Reserves;
using galveRio.PublicApi.Contracts.Terminals;
using Xunit;
using Create = galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;
using Resp = galveRio.PublicApi.Contracts.Deliveries.Response.Order;
using Light = galveRio.PublicApi.Contracts.Deliveries.Response.Light;
using Table = galveRio.PublicApi.Contracts.TableOrders;
using DataType = galveRio.PublicApi.Contracts.Commands.CollectOrganizationLogs.DataType;

namespace PublicApiContracts.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// One id reused for every Guid argument in the rows below, with a new value per test run.
        /// </summary>
        private static readonly Guid G = Guid.NewGuid();
        /// <summary>
        /// A fixed day; the light request rows use it for equal from and to bounds, refused, and
        /// for a one-day span, accepted.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 5, 6);
        /// <summary>
        /// Card additional data shared by the payment rows, where the externally processed loyalty
        /// payment and the prepay braratro card payment are refused with their own codes.
        /// </summary>
        private static readonly LoyaltyCardPaymentAdditionalData Loyalty = new LoyaltyCardPaymentAdditionalData("77", BraratroCardSearchScope.Phone);

        /// <summary>
        /// Builds a create-order with only phone, order type id, service type, items, external
        /// number, loyalty info and card5 info set. The defaults give a service type and no order
        /// type id, which the order rule accepts; passing neither or both is refused.
        /// </summary>
        internal static Create.Order NewOrder(Guid? orderTypeId = null, Create.OrderServiceType? serviceType = Create.OrderServiceType.DeliveryByCourier,
            string phone = "+79990001122", string externalNumber = null, Create.OrderItem[] items = null,
            Create.LoyaltyInfo loyaltyInfo = null, Create.BraratroCard5Info card5Info = null)
            => new Create.Order(null, externalNumber, null, items ?? new Create.OrderItem[0], null, null, null, phone, orderTypeId, serviceType,
                null, null, null, null, null, null, card5Info, loyaltyInfo, null, null, null, null, null, null);

        /// <summary>
        /// A product item for G with the given price; a null price trips the draft rule below.
        /// </summary>
        private static Create.OrderItem Item(decimal? price, decimal amount = 1)
            => new Create.ProductOrderItem(amount, null, null, null, G, null, price, null);

        /// <summary>
        /// A reserve request in which only the event type, the old timeout and the order settings
        /// vary between tests.
        /// </summary>
        private static CreateReserveRequest Reserve(string eventType, int? oldTimeout = null, CreateOrderSettings settings = null)
            => new CreateReserveRequest(G, G, null, null, null, new Create.RegularCustomer(null, "Ann", null, null, null, null, null, null, Gender.NotSpecified),
                "+79990001122", null, null, 60, false, new[] { G }, Day, oldTimeout, null, eventType, settings);

        /// <summary>
        /// Each row is a label, an action and the expected error code, null where the rule carries
        /// none. The lengths sit one past the limits that Limits_AcceptTheBoundaryAndFillDefaults
        /// accepts (201 rows, 5001 and 161 characters), and the last rows throw the API exception
        /// types directly to pin their status and code.
        /// </summary>
        public static IEnumerable<object[]> BadRequests() => new List<object[]>
        {
            new object[] { "light: from >= to", (Action)(() => new GetDeliveryOrdersLightRequest(new[] { G }, null, Day, Day, null, null, null, null, null, null, null, null, null, null, null, null, false, null)), null },
            new object[] { "light: rowsCount 201", (Action)(() => new GetDeliveryOrdersLightRequest(new[] { G }, null, null, null, null, null, null, null, null, null, null, null, 201, null, null, null, false, null)), null },
            new object[] { "filter: from >= to", (Action)(() => new OrdersByDeliveryDateAndFilterRequest(new[] { G }, deliveryDateFrom: Day.AddDays(1), deliveryDateTo: Day)), null },
            new object[] { "filter: rowsCount 201", (Action)(() => new OrdersByDeliveryDateAndFilterRequest(new[] { G }, rowsCount: 201)), null },
            new object[] { "phone: rowsCount 201", (Action)(() => new OrdersByDeliveryDateAndPhoneRequest("+7999", null, null, new[] { G }, null, null, 201)), null },
            new object[] { "revisions: no bound", (Action)(() => new GetOrganizationsRevisionsRequest(null, null, null, null)), null },
            new object[] { "revisions: ids and crmIds", (Action)(() => new GetOrganizationsRevisionsRequest(1, null, new[] { G }, new[] { "c" })), null },
            new object[] { "fingerprints: none", (Action)(() => new ChangeFingerprintsRequest(null, " ")), "ONLY_ONE_ORGANIZATION_REQUIRED" },
            new object[] { "fingerprints: both", (Action)(() => new ChangeFingerprintsRequest(G, "c")), "ONLY_ONE_ORGANIZATION_REQUIRED" },
            new object[] { "loyalty payment external", (Action)(() => new Create.LoyaltyCardPayment(1, G, true, Loyalty, false, false)), "CARD_PAYMENT_EXTERNALLY_PROCESSED_ERROR" },
            new object[] { "braratro card payment prepay", (Action)(() => new Create.BraratroCardPayment(1, G, false, Loyalty, false, true)), "CARD_PAYMENT_IS_PREPAY_ERROR" },
            new object[] { "card customData 5001", (Action)(() => new CardPaymentAdditionalData(new string('x', 5001))), null },
            new object[] { "reserve eventType 161", (Action)(() => Reserve(new string('e', 161))), "INCORRECT_LENGTH" },
            new object[] { "command not found", (Action)(() => throw new CommandNotFoundException(G)), "PASSED_COMMAND_NOT_FOUND" },
            new object[] { "external timeout", (Action)(() => throw new ExternalSystemTimeoutException(G)), "EXTERNAL_SYSTEM_TIMEOUT" },
            new object[] { "not connected", (Action)(() => throw new NotConnectedToExternalSystemException(RedirectSystemType.Web, G)), "EXTERNAL_SYSTEM_NOT_CONNECTED" },
            new object[] { "organization not found", (Action)(() => throw new OrganizationNotFoundException("crm", G)), "ORGANIZATION_NOT_FOUND" },
            new object[] { "terminal group dead", (Action)(() => throw new TerminalGroupDeadException(G, G)), "TERMINAL_GROUP_NOT_ALIVE" },
            new object[] { "terminal group not found", (Action)(() => throw new TerminalGroupNotFoundException(G, G, G)), "TERMINAL_GROUP_NOT_FOUND" },
        };

        [Theory]
        [MemberData(nameof(BadRequests))]
        public void BadRequest_ThrowsApiException400WithItsCode(string rule, Action act, string code)
        {
            // Record.Exception returns null when nothing is thrown, and the as-cast gives null for
            // any other exception type; either case fails with the rule label.
            var ex = Record.Exception(act) as ApiException;
            Assert.True(ex != null, rule);
            // Status and code are compared as one tuple, so a mismatch in either shows both.
            Assert.Equal((HttpStatusCode.BadRequest, code), (ex.Status, ex.ErrorCode));
        }

        [Fact]
        public void Limits_AcceptTheBoundaryAndFillDefaults()
        {
            // A span from one day to the next is accepted; with nothing else set, the defaults are
            // 300, 300, sort by number ascending, and 30 rows.
            var light = new GetDeliveryOrdersLightRequest(new[] { G }, null, Day, Day.AddDays(1), null, null, null, null, null, null, null, null, null, null, null, null, false, null);
            Assert.Equal((300, 300, OrderSortProperty.Number, SortDirection.Ascending, 30),
                (light.TimeToCookingErrorTimeout, light.CookingTimeout, light.SortProperty, light.SortDirection, light.RowsCount));
            // The exact limits pass: 200 rows, 5000 characters of custom data, 160 characters of
            // event type.
            Assert.Equal(200, new OrdersByDeliveryDateAndFilterRequest(new[] { G }, rowsCount: 200).RowsCount);
            Assert.Equal(200, new OrdersByDeliveryDateAndPhoneRequest(null, null, null, new[] { G }, null, null, 200).RowsCount);
            Assert.Equal(5000, new CardPaymentAdditionalData(new string('x', 5000)).CustomData.Length);
            Assert.Equal(160, Reserve(new string('e', 160)).EventType.Length);
        }

        /// <summary>
        /// Each row is a label and an action that must throw an ArgumentException: a required value
        /// missing or empty, two alternatives both given or both absent, or a value out of range.
        /// </summary>
        public static IEnumerable<object[]> RefusedArguments() => new List<object[]>
        {
            new object[] { "order: neither type", (Action)(() => NewOrder(null, null)) },
            new object[] { "order: both types", (Action)(() => NewOrder(G, Create.OrderServiceType.DeliveryByClient)) },
            new object[] { "draft: product without price", (Action)(() => new DeliveryOrderDraft(null, null, null, new[] { Item(null) }, null, null, null, "+79990001122", null, Create.OrderServiceType.DeliveryByClient, null, null, null, null, null, null, null, null, null, null, null, null, "menu", null, null)) },
            new object[] { "draft: no menuId", (Action)(() => new DeliveryOrderDraft(null, null, null, new[] { Item(5) }, null, null, null, "+79990001122", null, Create.OrderServiceType.DeliveryByClient, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null)) },
            new object[] { "loyalty payment with card data", (Action)(() => new Create.LoyaltyCardPayment(1, G, false, new CardPaymentAdditionalData("x"), false, false)) },
            new object[] { "braratro card payment without data", (Action)(() => new Create.BraratroCardPayment(1, G, false, null, false, false)) },
            new object[] { "cheque: no receipt kind", (Action)(() => new ChequeAdditionalInfo(false, "", null, null)) },
            new object[] { "city address: blank line1", (Action)(() => new Create.AddressCity(" ", null, null, null, null, null)) },
            new object[] { "table order: customer without phone", (Action)(() => new Table.Request.TableOrder(null, null, null, new Create.OrderItem[0], null, null, null, null, null, null, null, G, new Create.RegularCustomer(null, "Ann", null, null, null, null, null, null, Gender.NotSpecified), " ", null, null, null, null, null, null)) },
            new object[] { "delivery point: neither", (Action)(() => new Resp.DeliveryPoint(null, null, null, null)) },
            new object[] { "streets: no ids", (Action)(() => new StreetsByIdRequest(G, new Guid[0], null)) },
            new object[] { "collect logs: no target", (Action)(() => new InitiateCollectOrganizationLogsRequest(null, null, null, null, new DataType[0], 5)) },
            new object[] { "collect logs: both targets", (Action)(() => new InitiateCollectOrganizationLogsRequest("rms", new[] { G }, null, null, new DataType[0], 5)) },
            new object[] { "external data: no id", (Action)(() => new GetExternalDataRequest(null, new Guid[0])) },
            new object[] { "terminal group info: no transport", (Action)(() => new TerminalGroupInfo(G, null, null, "tg", null, G, "1.0", PluginRelevance.Latest)) },
            new object[] { "terminal group settings: no transport", (Action)(() => new TerminalGroupSettings(G, null, null)) },
            new object[] { "enable transport: no transport", (Action)(() => new EnableTransportForTerminalGroupsRequest(new[] { G }, null, null, null)) },
            new object[] { "allowed restrictions: no organization", (Action)(() => new GetAllowedRestrictionsRequest(null, new Guid[0], null, null, null, true, null, null, null)) },
            new object[] { "is alive: no organization", (Action)(() => new TerminalGroupsIsAliveRequest(null, new Guid[0], new Guid[0])) },
            new object[] { "general settings: no type", (Action)(() => new GeneralSettingsRequest(new GeneralSettingsType[0])) },
            new object[] { "organization settings: no parameter", (Action)(() => new OrganizationsSettingsRequest(new OrganizationSettingsParameters[0])) },
            new object[] { "organization settings: parameter above 0xFFFFFF", (Action)(() => new OrganizationsSettingsRequest(new[] { (OrganizationSettingsParameters)0x1000000 })) },
            new object[] { "email: no recipient", (Action)(() => new SendEmailRequest("a@b.c", new string[0], "s", MessageTextFormat.Plain, "b")) },
            new object[] { "card address: no crmIds", (Action)(() => new SetOrganizationsBraratroCardAddressRequest(new string[0], "https://card")) },
            new object[] { "card address query: no organization", (Action)(() => new GetBraratroCardAddressRequest(new Guid[0])) },
            new object[] { "licence head: no module", (Action)(() => new GetOrganizationsLicenceHeadDigitalHubRequest(1, new string[0])) },
        };

        [Theory]
        [MemberData(nameof(RefusedArguments))]
        public void ConstructorRule_RefusesMissingOrConflictingArguments(string rule, Action act)
        {
            // The is-check also accepts subclasses such as ArgumentNullException; a null from
            // Record.Exception, meaning nothing was thrown, fails.
            Assert.True(Record.Exception(act) is ArgumentException, rule);
        }

        [Fact]
        public void ConstructorRules_AcceptEitherAlternative()
        {
            // Each alternative alone is accepted: a service type or an order type id, braratro
            // card data for a loyalty payment, a phone in place of a receipt kind, and a single
            // string target with an empty id list.
            Assert.Equal(Create.OrderServiceType.DeliveryByClient, NewOrder(null, Create.OrderServiceType.DeliveryByClient).OrderServiceType);
            Assert.Equal(G, NewOrder(G, null).OrderTypeId);
            Assert.NotNull(new Create.LoyaltyCardPayment(1, G, false, new BraratroCardPaymentAdditionalData("77", BraratroCardSearchScope.Phone), false, false));
            Assert.NotNull(new ChequeAdditionalInfo(false, null, null, "+79990001122"));
            Assert.NotNull(new InitiateCollectOrganizationLogsRequest("rms", new Guid[0], null, null, new DataType[0], 5));
            // A single organization id is folded into OrganizationIds whether the list beside it
            // is null or empty.
            Assert.Equal(new[] { G }, new TerminalGroupsIsAliveRequest(G, null, new Guid[0]).OrganizationIds);
            Assert.Equal(new[] { G }, new TerminalGroupsIsAliveRequest(G, new Guid[0], new Guid[0]).OrganizationIds);
            Assert.Equal(new[] { G }, new GetAllowedRestrictionsRequest(G, null, null, null, null, true, null, null, null).OrganizationIds);
            Assert.Equal(new[] { G }, new GetAllowedRestrictionsRequest(G, new Guid[0], null, null, null, true, null, null, null).OrganizationIds);
            // Types alone with null parameters are accepted and leave Parameters empty.
            Assert.Empty(new OrganizationsSettingsRequest(null, new[] { OrganizationSettingsType.VAT }).Parameters);
            // A delivery point with only an address is accepted, while one with neither is refused
            // above.
            Assert.NotNull(new Resp.DeliveryPoint(null, new Resp.Address(null, null, null, null, null, null, null, null, null, null), null, null));
        }

        [Fact]
        public void OrderBase_TakesExplicitLoyaltyInfoElseCopiesTheCard5Info()
        {
            var conditions = new[] { G };
            var explicitInfo = new Create.LoyaltyInfo("explicit", null);

            // With no explicit loyalty info, the card5 coupon and conditions are copied in; the
            // conditions array is equal but not the same instance.
            var fromCard = NewOrder(card5Info: new Create.BraratroCard5Info("coupon", conditions)).LoyaltyInfo;

            // An explicit loyalty info is kept as the very same object even when card5 info is
            // present.
            Assert.Same(explicitInfo, NewOrder(loyaltyInfo: explicitInfo, card5Info: new Create.BraratroCard5Info("coupon", conditions)).LoyaltyInfo);
            Assert.Equal("coupon", fromCard.Coupon);
            Assert.Equal(conditions, fromCard.ApplicableManualConditions);
            Assert.NotSame(conditions, fromCard.ApplicableManualConditions);
            // With neither given, LoyaltyInfo stays null.
            Assert.Null(NewOrder().LoyaltyInfo);
        }

        [Fact]
        public void Reserve_FrontTimeoutPrefersTheSettings()
        {
            // Settings with a timeout win, 20 over the old 10; a null settings timeout falls back
            // to the old 10.
            Assert.Equal(20, Reserve(null, 10, new CreateOrderSettings(20, false)).FrontTimeout);
            Assert.Equal(10, Reserve(null, 10, new CreateOrderSettings(null, false)).FrontTimeout);
        }

        /// <summary>
        /// Labelled constructions whose status demands a payload that is missing: error statuses
        /// without error info, success statuses without the order or result, and a reserve that
        /// reports success yet carries error info.
        /// </summary>
        public static IEnumerable<object[]> EnvelopesWithoutTheirPayload() => new List<object[]>
        {
            new object[] { "order error", (Action)(() => new Resp.OrderInfo(G, null, null, G, 0, Resp.CreationStatus.Error)) },
            new object[] { "order success", (Action)(() => new Resp.OrderInfo(G, null, null, G, 0, Resp.CreationStatus.Success)) },
            new object[] { "update error", (Action)(() => new Resp.UpdateOrderInfo(G, 0, Resp.UpdateStatus.Error, null)) },
            new object[] { "update success", (Action)(() => new Resp.UpdateOrderInfo(G, 0, Resp.UpdateStatus.Success, null)) },
            new object[] { "light error", (Action)(() => new Light.DeliveryOrderLightInfo(G, null, G, Resp.CreationStatus.Error)) },
            new object[] { "light success", (Action)(() => new Light.DeliveryOrderLightInfo(G, null, G, Resp.CreationStatus.Success)) },
            new object[] { "table error", (Action)(() => new Table.Response.TableOrderInfo(G, null, null, G, 0, Resp.CreationStatus.Error)) },
            new object[] { "table success", (Action)(() => new Table.Response.TableOrderInfo(G, null, null, G, 0, Resp.CreationStatus.Success)) },
            new object[] { "reserve error", (Action)(() => new ReserveInfo(G, null, G, 0, Resp.CreationStatus.Error, false)) },
            new object[] { "reserve success with error", (Action)(() => new ReserveInfo(G, null, G, 0, Resp.CreationStatus.Success, false, new ErrorInfo(default, "e"))) },
        };

        [Theory]
        [MemberData(nameof(EnvelopesWithoutTheirPayload))]
        public void ResultEnvelope_StatusNeedsItsPayload(string rule, Action act)
        {
            // Only ArgumentNullException or a subclass counts; a different exception, or none,
            // fails with the label.
            Assert.True(Record.Exception(act) is ArgumentNullException, rule);
        }

        [Fact]
        public void ResultEnvelope_InProgressNeedsNeither()
        {
            // InProgress needs neither order nor error, and a successful reserve without error
            // info leaves ErrorInfo null.
            Assert.Null(new Resp.OrderInfo(G, null, null, G, 0, Resp.CreationStatus.InProgress).Order);
            Assert.Null(new ReserveInfo(G, null, G, 0, Resp.CreationStatus.Success, false).ErrorInfo);
        }
    }
}

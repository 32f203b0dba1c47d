/*
 * Checks how the public API contracts behave on the wire with Newtonsoft.Json through the
 * ToJson/FromJson helpers. The areas covered are subtypes chosen by a tag property, the formatting
 * of enums, week days and dates, required members, and properties that must survive a round trip.
 * A reflection test checks that every KnownDerivedTypeAttribute table in the contracts assembly is
 * consistent. The last test runs DataAnnotations validation on orders and items. JSON inputs are
 * written with single quotes and a '#' placeholder, which Json turns into valid JSON.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts;
using galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions;
using galveRio.PublicApi.Contracts.Deliveries.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request;
using galveRio.PublicApi.Contracts.Errors;
using galveRio.PublicApi.Contracts.Integration;
using galveRio.PublicApi.Contracts.Internal.Notifications;
using galveRio.PublicApi.Contracts.Internal.Uoc;
using galveRio.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using Create = galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;
using Light = galveRio.PublicApi.Contracts.Deliveries.Response.Light;
using Resp = galveRio.PublicApi.Contracts.Deliveries.Response.Order;

namespace PublicApiContracts.Tests
{
    public class JsonRulesTests
    {
        /// <summary>
        /// Every '#' in the test JSON becomes this one id, so organization, product, payment-type
        /// and other id fields all share it.
        /// </summary>
        private const string Id = "11111111-2222-3333-4444-555555555555";

        /// <summary>
        /// Quotes are swapped only after the id is substituted, so input values cannot contain
        /// apostrophes.
        /// </summary>
        private static string Json(string singleQuoted) => singleQuoted.Replace("#", Id).Replace('\'', '"');

        [Fact]
        public void CreateOrderRequest_ReadsTaggedMembersAndWritesNestedTagsBack()
        {
            // Tag values pick the subtypes: item type Product, paymentTypeKind LoyaltyCard and
            // address type city. The customer is given as an explicit null.
            var json = Json("{'organizationId':'#','order':{'phone':'+79990001122','orderServiceType':'DeliveryByCourier'," +
                "'items':[{'type':'Product','amount':2.0,'productId':'#','price':10.5}]," +
                "'payments':[{'paymentTypeKind':'LoyaltyCard','sum':21.0,'paymentTypeId':'#','isProcessedExternally':false," +
                "'paymentAdditionalData':{'credential':'77','searchScope':'Phone'},'isFiscalizedExternally':false,'isPrepay':false}]," +
                "'customer':null,'deliveryPoint':{'address':{'type':'city','line1':'Main st 1'}}}}");

            var request = json.FromJson<CreateOrderRequest>();
            var written = JObject.Parse(request.ToJson());
            // Parses the written JSON a second time, so the checks below run on both the first
            // read and the re-read.
            var again = written.ToString().FromJson<CreateOrderRequest>();

            foreach (var order in new[] { request.Order, again.Order })
            {
                Assert.IsType<Create.ProductOrderItem>(Assert.Single(order.Items));
                var payment = Assert.IsType<Create.LoyaltyCardPayment>(Assert.Single(order.Payments));
                Assert.IsType<LoyaltyCardPaymentAdditionalData>(payment.PaymentAdditionalData);
                Assert.IsType<Create.AddressCity>(order.DeliveryPoint.Address);
                Assert.Null(order.Customer);
            }
            // On write, the additional data gains its own type tag LoyaltyCard even though the
            // input gave none.
            Assert.Equal("LoyaltyCard", (string)written["order"]["payments"][0]["paymentAdditionalData"]["type"]);
        }

        [Fact]
        public void OrderInfo_CarriesTheFullDeliveryOrder()
        {
            var json = Json("{'id':'#','organizationId':'#','timestamp':1,'creationStatus':'Success','order':{'sum':10.5,'number':7," +
                "'guestsInfo':{'count':2,'splitBetweenPersons':false},'items':[],'orderType':{'id':'#','name':'Courier','orderServiceType':'DeliveryByCourier'}," +
                "'terminalGroupId':'#','processedPaymentsSum':null,'customer':{'type':'one-time','name':'Ann'},'phone':'+79990001122','status':'OnWay'," +
                "'completeBefore':'2024-05-06 12:00:00.000','whenCreated':'2024-05-06 11:00:00.000','cookingStartTime':'2024-05-06 11:10:00.000'," +
                "'operator':{'id':'#','name':'Op'},'marketingSource':{'id':'#','name':'Ads'},'comment':'ring'}}");

            // Reads, writes and reads again, so every asserted field must survive both directions.
            // The customer tag one-time is expected to yield AnonymousCustomer.
            var order = json.FromJson<Resp.OrderInfo>().ToJson().FromJson<Resp.OrderInfo>().Order;

            // The guest count is compared as 2u because it is unsigned.
            Assert.Equal((DeliveryStatus.OnWay, "Op", "Ads", "ring", 2u), (order.Status, order.Operator.Name, order.MarketingSource.Name, order.Comment, order.GuestsInfo.Count));
            Assert.IsType<Resp.AnonymousCustomer>(order.Customer);
        }

        [Fact]
        public void TaggedBase_WithoutTagAndWithoutDefault_IsRefused()
        {
            // A payment with no tag cannot pick a subtype, and with no default declared the read
            // throws NotSupportedException.
            Assert.Throws<NotSupportedException>(() => Json("{'sum':1.0,'paymentTypeId':'#'}").FromJson<Create.Payment>());
        }

        [Fact]
        public void TagTables_NameOneTagPropertyDistinctTagsOwnSubtypesAndOneDefaultAtMost()
        {
            // Passing false to GetCustomAttributes keeps only the attributes declared on the type
            // itself, so subtypes do not count again as bases.
            var bases = typeof(PublicVisibilityAttribute).Assembly.GetTypes()
                .Select(t => (Type: t, Tags: t.GetCustomAttributes<KnownDerivedTypeAttribute>(false).ToList()))
                .Where(b => b.Tags.Count > 0).ToList();

            // Pins the number of tagged bases at 17, so adding or removing one must update this
            // number.
            Assert.Equal(17, bases.Count);
            foreach (var (type, tags) in bases)
            {
                // For each base the entries must share one tag property, use distinct tag names,
                // name concrete subtypes of that base, and mark at most one default.
                Assert.Single(tags.Select(a => a.TypeNameProperty).Distinct());
                Assert.Equal(tags.Count, tags.Select(a => a.TypeName).Distinct().Count());
                Assert.All(tags, a => Assert.True(type.IsAssignableFrom(a.Type) && !a.Type.IsAbstract, $"{type} -> {a.Type}"));
                Assert.True(tags.Count(a => a.IsDefault) <= 1, type.ToString());
            }
        }

        [Fact]
        public void Formatting_WritesStringEnumsLowerCaseWeekDaysAndDateOnlyLicences()
        {
            var interval = JObject.Parse(new WorkInterval(new[] { DayOfWeek.Monday }, TimeSpan.FromHours(9), TimeSpan.FromHours(21), null, null).ToJson());
            var licence = JObject.Parse(new OrganizationLicense(1, new DateTime(2024, 5, 6, 13, 30, 0), null, 0).ToJson());
            var light = JObject.Parse(new Light.DeliveryOrderLightInfo(Guid.Empty, null, Guid.Empty, Resp.CreationStatus.InProgress).ToJson());

            // Week days are written lowercase but still read back as DayOfWeek values.
            Assert.Equal("monday", (string)interval["weekDays"][0]);
            Assert.Equal(DayOfWeek.Monday, interval.ToString().FromJson<WorkInterval>().WeekDays.Single());
            // The licence start is written as a date only, so the 13:30 time of day is gone when
            // it is read back.
            Assert.Equal("2024-05-06", (string)licence["starts"]);
            Assert.Equal(new DateTime(2024, 5, 6), licence.ToString().FromJson<OrganizationLicense>().Starts);
            Assert.Equal("\"OnWay\"", DeliveryStatus.OnWay.ToJson());
            Assert.Equal("InProgress", (string)light["creationStatus"]);
            // Null members are left out of the output rather than written as null.
            Assert.False(light.ContainsKey("errorInfo") || light.ContainsKey("order") || light.ContainsKey("externalNumber"));
        }

        [Fact]
        public void DeliveryStatus_KeepsTheNumbersOfTheStatusForUpdate()
        {
            // Each DeliveryStatusForUpdate name must exist in DeliveryStatus with the same number,
            // so converting by name or by number gives the same status.
            foreach (DeliveryStatusForUpdate status in Enum.GetValues(typeof(DeliveryStatusForUpdate)))
                Assert.Equal((int)status, (int)Enum.Parse<DeliveryStatus>(status.ToString()));
        }

        [Fact]
        public void RequiredMember_MissingFromJson_IsRefused()
        {
            // A JSON missing a required member of ErrorResponse fails the read with
            // JsonSerializationException.
            Assert.Throws<JsonSerializationException>(() => Json("{'errorDescription':'x'}").FromJson<ErrorResponse>());
        }

        [Fact]
        public void SendEmailRequest_KeepsTheTextFormatOnTheWire()
        {
            var request = new SendEmailRequest("a@b.c", new[] { "d@e.f" }, "s", MessageTextFormat.Html, "<b>hi</b>");

            Assert.Equal(MessageTextFormat.Html, request.ToJson().FromJson<SendEmailRequest>().MessageTextFormat);
        }

        [Fact]
        public void AuthenticateRmsUserResponse_KeepsTheMiddleNameOnTheWire()
        {
            var response = new AuthenticateRmsUserResponse(Guid.NewGuid(), "7", "Ann Lee", "Ann", "Lee", "Maria", null, null, null, false, true, false, null, null, null);

            Assert.Equal("Maria", response.ToJson().FromJson<AuthenticateRmsUserResponse>().MiddleName);
        }

        [Fact]
        public void DataAnnotations_ReportTheLimitsOfTheOrderAndItsItems()
        {
            // A three-character phone and a 51-character external number each break their own
            // attribute. The expected names are sorted because validation order is not asserted.
            var bad = RulesTests.NewOrder(phone: "123", externalNumber: new string('n', 51));
            // Only Amount must be reported for an item built with 1000 as its first argument.
            var item = new Create.ProductOrderItem(1000, null, null, null, Guid.Empty, null, 1, null);

            Assert.Equal(new[] { "ExternalNumber", "Phone" }, Errors(bad).OrderBy(n => n));
            Assert.Equal(new[] { "Amount" }, Errors(item));
            Assert.Empty(Errors(RulesTests.NewOrder()));
        }

        /// <summary>
        /// Validator checks every property attribute of the given object but does not descend into
        /// nested objects. The failing member names are flattened into one list.
        /// </summary>
        private static IEnumerable<string> Errors(object value)
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(value, new ValidationContext(value), results, true);
            return results.SelectMany(r => r.MemberNames).ToList();
        }
    }
}

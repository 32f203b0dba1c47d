/*
 * Round-trips arrays and single values of order contracts through ToJson and FromJson, declaring
 * only the base type on the way back, and compares runtime types element by element to prove each
 * subtype was restored. Several tests also check the tag text written, strip the tag to see which
 * subtype is read when it is missing, or swap in an unknown tag value to see the read refused.
 * Order items, payments, tips, customers, discounts, service-type changes and kitchen cooking
 * items are covered.
 */
using System;
using System.Linq;
using galveRio.OrdersService.Contracts.Front.Common;
using galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder;
using galveRio.OrdersService.Contracts.Front.Outcoming.KitchenOrder;
using galveRio.Utils;
using Newtonsoft.Json.Linq;
using Xunit;
using In = galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder;
using Out = galveRio.OrdersService.Contracts.Front.Outcoming.Order;

namespace OrdersContracts.Tests
{
    /// <summary>Polymorphic members travel through 021's ToJson/FromJson by their tag.</summary>
    public class TaggedJsonTests
    {
        /// <summary>
        /// Reads back as T, usually a base-type array, so only the written tag can bring each
        /// element's subtype back.
        /// </summary>
        private static T RoundTrip<T>(T value) => value.ToJson().FromJson<T>();

        /// <summary>
        /// Parses the JSON, drops the named property and writes it out again; a property that is
        /// not there leaves the content unchanged.
        /// </summary>
        private static string Untagged(string json, string tag)
        {
            var o = JObject.Parse(json);
            o.Remove(tag);
            return o.ToString();
        }

        /// <summary>
        /// Runtime types in array order; Assert.Equal on two such arrays compares them element by
        /// element.
        /// </summary>
        private static Type[] Types<T>(T[] items) => items.Select(x => x.GetType()).ToArray();

        [Fact]
        public void OrderItemsTravelByType()
        {
            var product = new Out.Product(Guid.NewGuid(), "Soup");
            var outgoing = new Out.OrderItem[]
            {
                new Out.ProductOrderItem(Out.OrderItemStatus.CookingStarted, null, 2, null, null, null, null, product, null,
                    10, 10, false, 20, null, Out.ChequeItemCategory.Goods, null),
                new Out.ServiceOrderItem(Out.OrderItemStatus.Served, null, null, product, 5),
            };
            var json = outgoing.ToJson();
            // The expected text has a space after the colon, so this check depends on ToJson
            // writing indented output.
            Assert.Contains("\"type\": \"Service\"", json);
            var read = json.FromJson<Out.OrderItem[]>();
            Assert.Equal(Types(outgoing), Types(read));
            // Fields of the subtype, such as the service item's cost, survive along with its type.
            Assert.Equal(Out.OrderItemStatus.Served, read[1].Status);
            Assert.Equal(5, ((Out.ServiceOrderItem)read[1]).Cost);

            var incoming = new In.OrderItem[]
            {
                new In.ProductOrderItem(1, null, Guid.NewGuid(), null, null, null, null, null),
                new In.CompoundOrderItem(1, null, new In.CompoundOrderItemComponent(Guid.NewGuid(), null, null, null), null, null, null, null),
            };
            // Incoming items use the same tagging as outgoing ones.
            Assert.Equal(Types(incoming), Types(RoundTrip(incoming)));
        }

        [Fact]
        public void PaymentsTravelByPaymentTypeKindWithTheirAdditionalData()
        {
            var payments = new In.Payment[]
            {
                new In.CashPayment(1, Guid.NewGuid(), false),
                new In.CardPayment(2, Guid.NewGuid(), true, "4111"),
                new In.BraratroCardPayment(3, Guid.NewGuid(), false, new BraratroCardPaymentAdditionalData("777", default), true, true),
                new In.ExternalPayment(4, Guid.NewGuid(), true, new ExternalPaymentAdditionalData("ext"), false, true),
            };
            var read = RoundTrip(payments);
            Assert.Equal(Types(payments), Types(read));
            // The casts prove the additional data came back as its own subtype, not just the
            // payment around it.
            Assert.Equal("777", ((BraratroCardPaymentAdditionalData)read[2].PaymentAdditionalData).Credential);
            Assert.True(read[2].IsFiscalizedExternally);
            Assert.Equal("ext", ((ExternalPaymentAdditionalData)read[3].PaymentAdditionalData).CustomData);
            Assert.True(read[3].IsPrepay);

            var tips = new In.TipsPayment[]
            {
                new In.CashTipsPayment(1, Guid.NewGuid(), Guid.NewGuid(), false, false, false),
                new In.CardTipsPayment(2, Guid.NewGuid(), Guid.NewGuid(), false, "4111", false, false, null, null),
                new In.ExternalTipsPayment(3, Guid.NewGuid(), Guid.NewGuid(), true, false, false),
            };
            // Tips payments round-trip by subtype as well.
            Assert.Equal(Types(tips), Types(RoundTrip(tips)));

            // The payment type says Card while the additional data is external; the read keeps the
            // external data type, so that data is tagged apart from the kind.
            var item = new Out.TipsPaymentItem(new Out.PaymentType(Guid.NewGuid(), "Card", PaymentTypeKind.Card), 5, false, false, false, true,
                new ExternalPaymentAdditionalData("x"), true, new Out.TipsType(Guid.NewGuid(), "Tips"));
            var readItem = RoundTrip(item);
            Assert.IsType<ExternalPaymentAdditionalData>(readItem.PaymentAdditionalData);
            Assert.True(readItem.IsFiscalizedExternally);
        }

        [Fact]
        public void PaymentTypeKeepsItsKind()
        {
            // The kind arrives as a number and must be read into the enum value.
            var read = $"{{\"id\":\"{Guid.NewGuid()}\",\"kind\":6,\"name\":\"Aggregator\"}}".FromJson<Out.PaymentType>();
            Assert.Equal(PaymentTypeKind.External, read.Kind);
        }

        [Fact]
        public void UnknownPaymentKindIsRefused()
        {
            // Replace renames the Cash tag value to one no subtype claims; reading must then throw
            // NotSupportedException rather than pick a default.
            var json = new In.Payment[] { new In.CashPayment(1, Guid.NewGuid(), false) }.ToJson().Replace("\"Cash\"", "\"Voucher\"");
            Assert.Throws<NotSupportedException>(() => json.FromJson<In.Payment[]>());
        }

        [Fact]
        public void CustomersTravelByTypeAndRegularIsTheDefault()
        {
            var incoming = new In.Customer[]
            {
                new In.RegularCustomer(Guid.NewGuid(), "Ann", null, null, null, null, false, true, Gender.NotSpecified),
                new In.AnonymousCustomer("Bob"),
            };
            var json = incoming.ToJson();
            // Anonymous customers are tagged "one-time"; JSON with no tag at all is read as a
            // regular customer.
            Assert.Contains("\"type\": \"one-time\"", json);
            Assert.Equal(Types(incoming), Types(json.FromJson<In.Customer[]>()));
            Assert.IsType<In.RegularCustomer>("{\"name\":\"Ann\"}".FromJson<In.Customer>());

            var outgoing = new Out.Customer[]
            {
                new Out.RegularCustomer(Guid.NewGuid(), "Ann", null, null, Gender.NotSpecified, false, null, null),
                new Out.AnonymousCustomer("Bob"),
            };
            Assert.Equal(Types(outgoing), Types(RoundTrip(outgoing)));
            // The tag property is named by CustomerType.PropertyName; without it the outgoing
            // customer is read as regular with its name intact.
            var regular = Untagged(outgoing[0].ToJson(), CustomerType.PropertyName).FromJson<Out.Customer>();
            Assert.Equal("Ann", Assert.IsType<Out.RegularCustomer>(regular).Name);
        }

        [Fact]
        public void DiscountsTravelByTypeAndRmsIsTheDefault()
        {
            var info = new In.DiscountsInfo(null, new In.Discount[]
            {
                new In.RmsDiscount(Guid.NewGuid(), 10, null),
                new In.BraratroCardDiscount(Guid.NewGuid(), "Program", new[] { new In.BraratroCardDiscountItem(Guid.NewGuid(), 1, 1) }),
            });
            var json = info.ToJson();
            // Discounts nested inside DiscountsInfo are tagged too; an untagged discount is read
            // as RmsDiscount with its sum.
            Assert.Contains("\"type\": \"braratroCard\"", json);
            Assert.Equal(Types(info.Discounts.ToArray()), Types(json.FromJson<In.DiscountsInfo>().Discounts.ToArray()));
            var rms = Untagged(info.Discounts.First().ToJson(), "type").FromJson<In.Discount>();
            Assert.Equal(10, Assert.IsType<In.RmsDiscount>(rms).Sum);
        }

        [Fact]
        public void ChangeServiceTypeTravelsByNewServiceType()
        {
            var requests = new ChangeServiceTypeRequest[]
            {
                new ChangeServiceTypeDeliveryByClient(Guid.NewGuid()),
                new ChangeServiceTypeDeliveryByCourier(Guid.NewGuid(), new In.DeliveryPoint(new In.Coordinates(1, 2), null, null, null), true),
            };
            var json = requests.ToJson();
            // Service-type change requests carry their tag under newServiceType, and the shared
            // OrderId survives.
            Assert.Contains("\"newServiceType\": \"DeliveryByCourier\"", json);
            var read = json.FromJson<ChangeServiceTypeRequest[]>();
            Assert.Equal(Types(requests), Types(read));
            Assert.Equal(requests[1].OrderId, read[1].OrderId);
        }

        [Fact]
        public void KitchenCookingItemsTravelByTypeAndNoneIsTheDefault()
        {
            var items = new KitchenOrderCookingItem[]
            {
                new KitchenOrderProductItem(Out.OrderItemCourse.First, true, DateTime.UtcNow, null, null, null, null, null, null, null,
                    KitchenOrderItemProcessingStatus.Processing2, null, Guid.NewGuid(), null, false, 1, null, Guid.NewGuid(), 1,
                    new Out.Product(Guid.NewGuid(), "Soup"), null),
                new KitchenOrderGeneralItem(Out.OrderItemCourse.Vip, false, DateTime.UtcNow, null, null, null, null, null, null, null,
                    KitchenOrderItemProcessingStatus.Idle, null, Guid.NewGuid(), null, false, 1, "c", Guid.NewGuid()),
            };
            var read = RoundTrip(items);
            Assert.Equal(Types(items), Types(read));
            // The enum status is restored, and an untagged kitchen item becomes a general item
            // with its comment.
            Assert.Equal(KitchenOrderItemProcessingStatus.Processing2, read[0].ProcessingStatus);
            var general = Untagged(items[1].ToJson(), "type").FromJson<KitchenOrderCookingItem>();
            Assert.Equal("c", Assert.IsType<KitchenOrderGeneralItem>(general).Comment);
        }
    }
}

using System;
using System.Linq;
using System.Reflection;
using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts.Commands;
using galveRio.PublicApi.Contracts.Deliveries.Common;
using galveRio.PublicApi.Contracts.Employees.Ecs;
using galveRio.PublicApi.Contracts.Internal.KitchenOrders;
using galveRio.PublicApi.Contracts.Notifications;
using galveRio.PublicApi.Contracts.Organizations;
using galveRio.Utils;
using Newtonsoft.Json.Linq;
using Xunit;
using Create = galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;
using Light = galveRio.PublicApi.Contracts.Deliveries.Response.Light;
using Mobile = galveRio.PublicApi.Contracts.Mobile.Delivery;
using Resp = galveRio.PublicApi.Contracts.Deliveries.Response.Order;
using ChangeType = galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder;

namespace PublicApiContracts.Tests
{
    public class TaggedJsonTests
    {
        private const string Id = "11111111-2222-3333-4444-555555555555";

        // JSON read through a tagged base comes back as the subtype its tag names (or the IsDefault
        // type when the tag is left out), keeps every member, and is written with its tag first.
        [Theory]
        [InlineData(typeof(GetCommandStatusResponse), typeof(ErrorCommandStatus), "{'state':'Error','exception':'boom'}")]
        [InlineData(typeof(Create.Payment), typeof(Create.BraratroCardPayment), "{'paymentTypeKind':'BraratroCard','sum':10.5,'paymentTypeId':'#','isProcessedExternally':false,'paymentAdditionalData':{'type':'BraratroCard','credential':'77','searchScope':'Phone'},'isFiscalizedExternally':false,'isPrepay':false}")]
        [InlineData(typeof(Create.TipsPayment), typeof(Create.CardTipsPayment), "{'paymentTypeKind':'Card','sum':1.5,'paymentTypeId':'#','tipsTypeId':'#','isProcessedExternally':true,'number':'4111','isFiscalizedExternally':false,'isPrepay':false}")]
        [InlineData(typeof(PaymentAdditionalData), typeof(CardPaymentAdditionalData), "{'type':'Card','customData':'x'}")]
        [InlineData(typeof(PaymentAdditionalData), typeof(LoyaltyCardPaymentAdditionalData), "{'credential':'77','searchScope':'CardNumber'}")]
        [InlineData(typeof(Create.OrderItem), typeof(Create.ProductOrderItem), "{'type':'Product','amount':1.5,'productId':'#','price':10.5}")]
        [InlineData(typeof(Resp.OrderItem), typeof(Resp.ServiceOrderItem), "{'type':'Service','status':'Added','amount':1.0,'service':{'id':'#','name':'Delivery'},'cost':2.5}")]
        [InlineData(typeof(KitchenOrderCookingItem), typeof(KitchenOrderProductItem), "{'type':'Product','course':1,'isCookingStarted':true,'printTime':'2024-05-06 10:00:00.000','processingStatus':5,'kitchenSectionId':'#','deleted':false,'serveGroupNumber':2,'positionId':'#','amount':1.5,'product':{'id':'#','name':'Soup'}}")]
        [InlineData(typeof(Create.Address), typeof(Create.AddressCity), "{'type':'city','line1':'Main st 1'}")]
        [InlineData(typeof(Create.Discount), typeof(Create.BraratroCardDiscount), "{'type':'braratroCard','programId':'#','programName':'p','discountItems':[]}")]
        [InlineData(typeof(Create.Discount), typeof(Create.RmsDiscount), "{'discountTypeId':'#','sum':5.5}")]
        [InlineData(typeof(Create.Customer), typeof(Create.AnonymousCustomer), "{'type':'one-time','name':'Ann'}")]
        [InlineData(typeof(Resp.Customer), typeof(Resp.AnonymousCustomer), "{'type':'one-time','name':'Ann'}")]
        [InlineData(typeof(Light.CustomerLight), typeof(Light.AnonymousCustomerLight), "{'type':'one-time','name':'Ann'}")]
        [InlineData(typeof(Light.CustomerLight), typeof(Light.RegularCustomerLight), "{'id':'#','name':'Ann','surname':'Lee'}")]
        [InlineData(typeof(Mobile.Customer), typeof(Mobile.AnonymousCustomer), "{'type':'one-time','name':'Ann'}")]
        [InlineData(typeof(ChangeType.ChangeServiceTypeRequest), typeof(ChangeType.ChangeServiceTypeDeliveryByClient), "{'newServiceType':'DeliveryByClient','organizationId':'#','orderId':'#'}")]
        [InlineData(typeof(SendNotificationRequest), typeof(OrderAttentionNotificationRequest), "{'messageType':'order_attention','organizationId':'#','orderSource':'web','orderId':'#','additionalInfo':'late'}")]
        [InlineData(typeof(OrganizationInfo), typeof(SimpleOrganizationInfo), "{'responseType':'Simple','id':'#','name':'Cafe','code':'c1'}")]
        [InlineData(typeof(BaseEcsSystem), typeof(YandexEcsSystem), "{'type':'Yandex','id':'#'}")]
        public void TaggedBase_ReadsEachTagAsItsSubtypeAndWritesTheTagFirst(Type baseType, Type expected, string json)
        {
            var input = JObject.Parse(json.Replace("#", Id));
            var tag = baseType.GetCustomAttributes<KnownDerivedTypeAttribute>().Single(a => a.Type == expected);

            var value = input.ToString().FromJson(baseType);
            var written = JObject.Parse(value.ToJson());

            Assert.IsType(expected, value);
            var first = written.Properties().First();
            Assert.Equal((tag.TypeNameProperty, tag.TypeName), (first.Name, (string)first.Value));
            foreach (var p in input.Properties())
                Assert.True(JToken.DeepEquals(p.Value, written[p.Name]), $"{p.Name}: {p.Value} -> {written[p.Name]}");
            Assert.IsType(expected, written.ToString().FromJson(baseType));
        }
    }
}

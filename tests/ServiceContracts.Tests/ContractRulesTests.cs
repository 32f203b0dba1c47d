/*
 * Checks the contract types' constructor rules and their JSON round trips. Each case either builds
 * a contract, writes it with ToJson and reads it back with FromJson to compare a field, or expects
 * the constructor to throw. Contracts with several subclasses are checked for a "type" or "state"
 * tag in the written JSON and for reading back as the right subclass. Enum names and parameter
 * names of thrown exceptions are checked as well.
 */
using System;
using galveRio.CommandsService.Contracts.Front;
using galveRio.Common.Contracts;
using galveRio.DictionariesService.Contracts.Front;
using galveRio.DictionariesService.Contracts.Front.Reserve;
using galveRio.EmployeesService.Contracts.Front.ToFront;
using galveRio.EmployeesService.Contracts.FrontPlugin;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions;
using galveRio.GeolocationService.Contracts.FrontPlugin.Exceptions;
using galveRio.ProductsService.Contracts.Front;
using galveRio.Utils;
using Xunit;
using GeoDeliveryPoint = galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions.DeliveryPoint;
using EcsDeliveryPoint = galveRio.EmployeesService.Contracts.FrontPlugin.DeliveryPoint;

namespace ServiceContracts.Tests
{
    public class ContractRulesTests
    {
        /// <summary>
        /// Shared across tests and only read, so one instance serves every case.
        /// </summary>
        private static readonly Product Product = new Product(Guid.NewGuid(), "Soup", null, "S-1");

        /// <summary>
        /// Rule under test: an excluded item must have balance zero; balance 5 with exclude throws,
        /// and every other pair round-trips with its balance intact.
        /// </summary>
        [Theory]
        [InlineData(5, false, true)]
        [InlineData(0, false, true)]
        [InlineData(0, true, true)]
        [InlineData(5, true, false)]
        public void StopListItem_ExcludedMeansBalanceZero(int balance, bool exclude, bool valid)
        {
            // Wrapped in a lambda so the same construction can be invoked for a valid case or
            // handed to Assert.Throws for an invalid one.
            var create = (Func<StopListItem>)(() => new StopListItem(Product, balance, exclude));

            if (valid)
                Assert.Equal(balance, create().ToJson().FromJson<StopListItem>().Balance);
            else
                Assert.Throws<ArgumentException>(create);
        }

        [Fact]
        public void StopListItem_FactoriesBuildRemainingAndExcludedItems()
        {
            var remaining = StopListItem.CreateRemaining(Product, 3);
            var excluded = StopListItem.CreateExcluded(Product);

            // CreateRemaining keeps the given balance with Exclude false; CreateExcluded forces
            // balance 0 with Exclude true.
            Assert.Equal((3m, false), (remaining.Balance, remaining.Exclude));
            Assert.Equal((0m, true), (excluded.Balance, excluded.Exclude));
            Assert.Throws<ArgumentNullException>(() => StopListItem.CreateRemaining(null, 3));
            Assert.Throws<ArgumentNullException>(() => StopListItem.CreateExcluded(null));
        }

        /// <summary>
        /// Coordinates must come as a pair or not at all, and the address must not be blank; one
        /// coordinate alone or a space-only address throws.
        /// </summary>
        [Theory]
        [InlineData(55.7, 37.6, "Main st 1", true)]
        [InlineData(null, null, "Main st 1", true)]
        [InlineData(55.7, null, "Main st 1", false)]
        [InlineData(null, 37.6, "Main st 1", false)]
        [InlineData(null, null, " ", false)]
        public void EcsDeliveryPoint_NeedsAnAddressAndBothOrNoCoordinates(double? latitude, double? longitude, string address, bool valid)
        {
            // The inline data is double? because attribute arguments cannot be decimal; the casts
            // turn it into the decimal? the constructor takes.
            var create = (Func<EcsDeliveryPoint>)(() => new EcsDeliveryPoint((decimal?)latitude, (decimal?)longitude, address, null, null, null));

            if (valid)
                Assert.Equal((decimal?)latitude, create().ToJson().FromJson<EcsDeliveryPoint>().Latitude);
            else
                Assert.Throws<ArgumentException>(create);
        }

        [Fact]
        public void EcsSystemsOffersAndSettings_ReadBackByTheirTypeTag()
        {
            // Two different subclasses sit in one base-typed array, so reading back must rely on
            // the tag written for each element.
            var list = new GetEcsListResponse(new BaseEcsSystem[]
            {
                new YandexEcsSystem(Guid.NewGuid(), CourierCallMode.Delay, EcsMode.Legacy, true),
                new OneSyncEcsSystem(Guid.NewGuid(), CourierCallMode.Asap, EcsMode.New, false)
            });
            var at = new DateTime(2024, 5, 1, 12, 0, 0);
            var offers = new GetEcsDeliveryOptionsResponse(new DeliveryOffer[]
            {
                new YandexDeliveryOffer(Guid.NewGuid(), new[] { new OfferItem(300, "RUB", "courier", null, "o-1", null, at, at, at, at) }, 500),
                new OneSyncDeliveryOffer(Guid.NewGuid(), 290, 300, 400, 350)
            });
#pragma warning disable 618
            // Warning 618 is suppressed because these settings types are marked obsolete; the test
            // still checks that they serialize.
            var settings = new GetEcsSettingsResponse(new[] { new EcsInfo(Guid.NewGuid(), new YandexEcsSettings("t", null, 5, "+7900", null, null, 55.7m, 37.6m)) });
#pragma warning restore 618

            // The expected text has a space after the colon, so ToJson is expected to write
            // indented JSON with the subclass name as the "type" value.
            Assert.Contains("\"type\": \"OneSync\"", list.ToJson());
            var readList = list.ToJson().FromJson<GetEcsListResponse>().EcsInfo;
            // Elements come back in their written order, each as its concrete subclass, with its
            // fields intact.
            Assert.Equal(CourierCallMode.Delay, Assert.IsType<YandexEcsSystem>(readList[0]).CourierCallMode);
            Assert.Equal(list.EcsInfo[1].Id, Assert.IsType<OneSyncEcsSystem>(readList[1]).Id);
            var readOffers = offers.ToJson().FromJson<GetEcsDeliveryOptionsResponse>().Offers;
            Assert.Equal("o-1", Assert.IsType<YandexDeliveryOffer>(readOffers[0]).Items[0].OfferId);
            Assert.Equal(350, Assert.IsType<OneSyncDeliveryOffer>(readOffers[1]).MedianEstimatePrice);
#pragma warning disable 618
            Assert.Equal("+7900", Assert.IsType<YandexEcsSettings>(settings.ToJson().FromJson<GetEcsSettingsResponse>().EcsSettings[0].Settings).Phone);
#pragma warning restore 618
        }

        [Fact]
        public void CommandStatus_IsReadByItsStateTag()
        {
            var id = Guid.NewGuid();
            var error = new ChangeCommandStatusRequest(id, new ErrorCommandStatus("System.Exception", "boom", "disk full")).ToJson();

            Assert.Contains("\"state\": \"Error\"", error);
            Assert.Equal("disk full", Assert.IsType<ErrorCommandStatus>(error.FromJson<ChangeCommandStatusRequest>().CommandStatus).ErrorReason);
            // Hand-written JSON with camelCase names and only the state tag is enough to get a
            // SuccessCommandStatus back.
            var success = $"{{\"correlationId\":\"{id}\",\"commandStatus\":{{\"state\":\"Success\"}}}}".FromJson<ChangeCommandStatusRequest>();
            Assert.IsType<SuccessCommandStatus>(success.CommandStatus);
            // The status is required; a null one throws ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new ChangeCommandStatusRequest(id, null));
        }

        [Fact]
        public void CommandStatus_InProgressTravelsByItsStateTag()
        {
            var json = new ChangeCommandStatusRequest(Guid.NewGuid(), new InProgressCommandStatus()).ToJson();

            Assert.Contains("\"state\": \"InProgress\"", json);
            Assert.IsType<InProgressCommandStatus>(json.FromJson<ChangeCommandStatusRequest>().CommandStatus);
        }

        /// <summary>
        /// Most statuses travel as the provider's snake_case names, while PriceTooHigh travels as
        /// its own enum name; both read back to the same value.
        /// </summary>
        [Theory]
        [InlineData(ClaimStatus.ReadyForApproval, "ready_for_approval")]
        [InlineData(ClaimStatus.CancelledByTaxi, "cancelled_by_taxi")]
        [InlineData(ClaimStatus.PriceTooHigh, "PriceTooHigh")]
        public void ClaimStatus_TravelsAsTheProvidersName(ClaimStatus status, string name)
        {
            var json = new ClaimEvent("c-1", status, new DateTime(2024, 5, 1)).ToJson();

            Assert.Contains($"\"status\": \"{name}\"", json);
            Assert.Equal(status, json.FromJson<ClaimEvent>().Status);
        }

        [Fact]
        public void ExternalDeliveryStatuses_ReadBackByTheirTypeTag()
        {
            // An empty last argument is accepted by the constructor.
            ExternalDeliveryCreateStatus created = new YandexClaimCreateStatus(Guid.NewGuid(), "c-1", ClaimStatus.Accepted, "");
            ExternalDeliveryUpdateStatus updated = new YandexClaimUpdateStatus(Guid.NewGuid(), "c-2", 450, null,
                null, new[] { new ClaimError("price", "too high") }, "ok");

            var readCreated = Assert.IsType<YandexClaimCreateStatus>(created.ToJson().FromJson<ExternalDeliveryCreateStatus>());
            var readUpdated = Assert.IsType<YandexClaimUpdateStatus>(updated.ToJson().FromJson<ExternalDeliveryUpdateStatus>());

            Assert.Equal((created.DeliveryId, ClaimStatus.Accepted), (readCreated.DeliveryId, readCreated.Status));
            // Nested error lists and the decimal suggested price survive the round trip through
            // the base type.
            Assert.Equal(("too high", 450m), (readUpdated.Errors[0].Message, readUpdated.SuggestedPrice));
        }

        /// <summary>
        /// Courier delivery needs an address or coordinates; delivery by the client needs neither.
        /// </summary>
        [Theory]
        [InlineData(OrderServiceType.DeliveryByCourier, true, false, true)]
        [InlineData(OrderServiceType.DeliveryByCourier, false, true, true)]
        [InlineData(OrderServiceType.DeliveryByCourier, false, false, false)]
        [InlineData(OrderServiceType.DeliveryByClient, false, false, true)]
        public void GetAllowedRestrictionsRequest_CourierNeedsAddressOrCoordinates(OrderServiceType serviceType, bool address, bool coordinates, bool valid)
        {
            var point = new GeoDeliveryPoint(coordinates ? new Coordinates(55.7, 37.6) : null,
                address ? new DeliveryAddress("Moscow", null, "Main", "1", null, null, null, null) : null);
            var create = (Func<GetAllowedRestrictionsRequest>)(() => new GetAllowedRestrictionsRequest(null, point, serviceType, 100));

            if (valid)
                Assert.Equal(serviceType, create().ToJson().FromJson<GetAllowedRestrictionsRequest>().OrderServiceType);
            else
            {
                // The missing point shows as error code "DELIVERY_POINT_REQUIRED", not marked
                // user-friendly, and a null point throws the same exception.
                var e = Assert.Throws<DeliveryPointRequiredException>(create);
                Assert.Equal(("DELIVERY_POINT_REQUIRED", false), (e.ErrorCode, e.UserFriendly));
                Assert.Throws<DeliveryPointRequiredException>(() => new GetAllowedRestrictionsRequest(null, null, serviceType, 100));
            }
        }

        /// <summary>
        /// nullArray picks which element array is passed as null: 0 marks, 2 tables, 4 ellipses; -1
        /// leaves all of them set. The expected value is the constructor parameter named by the
        /// exception.
        /// </summary>
        [Theory]
        [InlineData(0, "markElements")]
        [InlineData(2, "tableElements")]
        [InlineData(4, "ellipseElements")]
        [InlineData(-1, null)]
        public void SectionSchema_NeedsEveryElementArray(int nullArray, string paramName)
        {
            var table = new RestaurantSectionTable(Guid.NewGuid(), 1, 2, 3, 90, 40, 40);
            var create = (Func<SectionSchema>)(() => new SectionSchema(Guid.NewGuid(), 800, 600,
                nullArray == 0 ? null : new RestaurantSectionMark[0], new RestaurantSectionImage[0],
                nullArray == 2 ? null : new[] { table }, new RestaurantSectionRectangle[0],
                nullArray == 4 ? null : new RestaurantSectionEllipse[0]));

            if (paramName != null)
                Assert.Equal(paramName, Assert.Throws<ArgumentNullException>(create).ParamName);
            else
                Assert.Equal(table.TableId, new UpdateSectionSchemasRequest(new[] { create() }, new Guid[0], true, 1).ToJson()
                    .FromJson<UpdateSectionSchemasRequest>().ChangedSectionSchemas[0].TableElements[0].TableId);
        }
    }
}

/*
 * Covers transport contract helpers: page-size encoding, the route permission lookup, key-name
 * builders, the handshake response's JSON form and argument checks, transport exception codes, and
 * the route filters of NATS consumer settings. Each test calls the helper or constructor directly
 * and compares the result with literal values, mostly after a ToJson and FromJson round trip.
 */
using System;
using System.Collections.Generic;
using galveRio.Common.Contracts;
using galveRio.EmployeesService.Contracts.Front;
using galveRio.Nats.Contracts;
using galveRio.TransportService.Contracts;
using galveRio.TransportService.Contracts.Exceptions;
using galveRio.TransportService.Contracts.Front;
using galveRio.TransportService.Contracts.SyncSystem;
using galveRio.Utils;
using Xunit;

namespace ServiceContracts.Tests
{
    public class TransportContractsTests
    {
        /// <summary>
        /// 10 is the default, so it travels as null and decodes back to 10; for example 10 is sent
        /// as null, 20 as 20, and null decodes to 10.
        /// </summary>
        [Theory]
        [InlineData(10, null)]
        [InlineData(20, 20)]
        [InlineData(null, null)]
        public void PageSize_TheDefaultTravelsAsNullAndDecodesBack(int? pageSize, int? onTheWire)
        {
            var request = new GetFrontUpdatesRequest(pageSize, null).ToJson().FromJson<GetFrontUpdatesRequest>();
            // FrontUpdateParams applies the same encoding as the request.
            var updateParams = new FrontUpdateParams("http://127.0.0.1/updates", pageSize, null);

            Assert.Equal(onTheWire, request.PageSize);
            Assert.Equal(onTheWire, updateParams.PageSize);
            Assert.Equal(pageSize ?? 10, request.PageSize.DecodePageSize());
        }

        /// <summary>
        /// A controller entry decides when present: "Orders" lists 1, so module 2 is refused even
        /// though the route entry lists 2. Without one, "Kitchen" falls to the "Orders/Create"
        /// entry listing 2. With neither entry, as for "Kitchen/Cook", any module is allowed.
        /// </summary>
        [Theory]
        [InlineData("Orders", "Orders/Create", 1, true)]
        [InlineData("Orders", "Orders/Create", 2, false)]
        [InlineData("Kitchen", "Orders/Create", 2, true)]
        [InlineData("Kitchen", "Orders/Create", 1, false)]
        [InlineData("Kitchen", "Kitchen/Cook", 7, true)]
        public void IsRouteAllowed_ControllerEntryDecidesThenRouteEntryThenAllowed(string controller, string route, int moduleId, bool allowed)
        {
            var modules = new Dictionary<string, int[]> { { "Orders", new[] { 1 } }, { "Orders/Create", new[] { 2 } } };

            Assert.Equal(allowed, modules.IsRouteAllowed(controller, route, moduleId));
        }

        [Fact]
        public void ExternalSystemRedisConsts_BuildKeyNames()
        {
            // Keys are colon-joined: a prefix, the system, then the id and, for an item, its
            // number.
            Assert.Equal("Queue:Front:42", ExternalSystemRedisConsts.GetQueueName("Front", "42"));
            Assert.Equal("QueueItem:Front:42:7", ExternalSystemRedisConsts.GetQueueItemName("Front", "42", 7));
            Assert.Equal("QueueRevision:Front", ExternalSystemRedisConsts.GetQueueRevisionName("Front"));
        }

        /// <summary>
        /// Builds a valid handshake response; a test overrides the reply prefix, subscriptions or
        /// modules to probe one rule, and the counter is always 5.
        /// </summary>
        private static FrontHandshakeResponse Handshake(string queueReplyPrefix = "reply.", EventSubscription<FrontSyncEntityType>[] subscriptions = null,
            IDictionary<string, int[]> modules = null) =>
            new FrontHandshakeResponse("app", "secret", new[] { "127.0.0.1" }, "in", "out", queueReplyPrefix, LogLevel.Info,
                TimeSpan.FromMinutes(1), TimeSpan.FromSeconds(30), subscriptions ?? new EventSubscription<FrontSyncEntityType>[0],
                ExchangeStrategy.RmqInHttpOut, FrontExchangeOptions.None, false, allowedRequestModules: modules, sentMessagesCounter: 5);

        [Fact]
        public void FrontHandshakeResponse_DropsEmptyModulesAndWritesItsIntervalsAndCounter()
        {
            // An empty module map is left out of the JSON, the counter is written under the short
            // name "smc", intervals are written as time strings and the strategy as its name.
            var json = Handshake(modules: new Dictionary<string, int[]>()).ToJson();

            Assert.DoesNotContain("allowedRequestModules", json);
            Assert.Contains("\"smc\": 5", json);
            Assert.Contains("\"handshakeInterval\": \"00:01:00\"", json);
            Assert.Contains("\"reportAliveInterval\": \"00:00:30\"", json);
            Assert.Contains("\"exchangeStrategy\": \"RmqInHttpOut\"", json);
            Assert.Contains("\"queueReplyPrefix\": \"reply.\"", json);
            var read = json.FromJson<FrontHandshakeResponse>();
            Assert.Equal((5L, TimeSpan.FromSeconds(30), "reply."), (read.SentMessagesCounter, read.ReportAliveInterval, read.QueueReplyPrefix));
            // A non-empty map is kept.
            Assert.NotNull(Handshake(modules: new Dictionary<string, int[]> { { "Orders", new[] { 1 } } }).AllowedRequestModules);
        }

        [Fact]
        public void FrontHandshakeResponse_RequiresReplyPrefixAndSubscriptions()
        {
            // A null reply prefix throws and names that parameter; a null subscription array
            // throws too, even with the optional arguments left out.
            Assert.Equal("queueReplyPrefix", Assert.Throws<ArgumentNullException>(() => Handshake(queueReplyPrefix: null)).ParamName);
            Assert.Throws<ArgumentNullException>(() => new FrontHandshakeResponse("app", "secret", new string[0], "in", "out", "reply.",
                LogLevel.Info, TimeSpan.Zero, TimeSpan.Zero, null, ExchangeStrategy.RmqInRmqOut, FrontExchangeOptions.None, false));
        }

        [Fact]
        public void TransportExceptions_CarryTheirCodes()
        {
            var organizationId = Guid.NewGuid();
            var addressNull = new BraratroWebAddressNullException(organizationId);
            Assert.Contains(organizationId.ToString(), addressNull.Message);
            // Most codes equal the class name; FrontExchangeDisabledException is the exception and
            // writes "ExchangeDisabledException".
            Assert.Equal("BraratroWebAddressNullException", addressNull.ErrorCode);
            Assert.Equal("InvalidFingerPrintsException", new InvalidFingerPrintsException(TimeSpan.Zero, "x").ErrorCode);
            Assert.Equal("ExchangeDisabledException",
                new FrontExchangeDisabledException(TimeSpan.Zero, "x", DisabledExceptionType.Sleep).ErrorCode);
            Assert.Equal("ExternalSystemNotFoundException", new ExternalSystemNotFoundException(TimeSpan.Zero, "x").ErrorCode);
            Assert.Throws<ArgumentNullException>(() => new HandshakeException(null));
        }

        [Fact]
        public void ExternalSystemNotFoundException_IsWrittenWithoutStackTrace()
        {
            // Throws and catches so the exception carries a real stack trace, as one raised in
            // service code would; returns null if nothing is thrown.
            TransportException Thrown(Action a)
            {
                try { a(); } catch (TransportException e) { return e; }
                return null;
            }

            var notFound = Thrown(() => throw new ExternalSystemNotFoundException(TimeSpan.FromSeconds(3), "no terminal"));
            var invalid = Thrown(() => throw new InvalidFingerPrintsException(TimeSpan.FromSeconds(3), "bad prints"));

            // Both exceptions were thrown, yet only ExternalSystemNotFoundException leaves out its
            // stack trace, and its handshake interval still reads back.
            Assert.DoesNotContain("stackTrace", notFound.ToJson());
            Assert.Contains("stackTrace", invalid.ToJson());
            Assert.Equal(TimeSpan.FromSeconds(3), notFound.ToJson().FromJson<ExternalSystemNotFoundException>().HandshakeInterval);
        }

        /// <summary>
        /// Each settings type accepts only its own routes; a route from the other set, or a null
        /// route, is refused.
        /// </summary>
        [Theory]
        [InlineData(typeof(NatsConsumerOutSettingsTransportFront), "Transport/Handshake", true)]
        [InlineData(typeof(NatsConsumerOutSettingsTransportFront), "Dictionaries/ReportTerminalGroupAlive", true)]
        [InlineData(typeof(NatsConsumerOutSettingsTransportFront), "Transport/HandshakeResponse", false)]
        [InlineData(typeof(NatsConsumerOutSettingsEmployeesFront), "Rides/SaveRides", true)]
        [InlineData(typeof(NatsConsumerOutSettingsEmployeesFront), "Employees/UpdateEmployeeSession", true)]
        [InlineData(typeof(NatsConsumerOutSettingsEmployeesFront), "Transport/Handshake", false)]
        [InlineData(typeof(NatsConsumerOutSettingsEmployeesFront), null, false)]
        public void NatsConsumerOutSettings_AcceptExactlyTheirRoutes(Type settingsType, string route, bool accepted)
        {
            // Activator.CreateInstance needs a public parameterless constructor on each settings
            // type.
            var settings = (NatsConsumerOutSettings)Activator.CreateInstance(settingsType);

            Assert.Equal(accepted, settings.Accepts(route));
            // The subject is expected to start with the subject-name prefix.
            Assert.StartsWith(settings.SubjectNamePrefix, settings.Subject);
        }
    }
}

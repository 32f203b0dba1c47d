/*
 * Tests library pieces without a host: JSON for tagged subtype hierarchies and dates, transport
 * exceptions through JSON, header helpers, queue names and the event logger. The Payment classes
 * tag each subtype through KnownDerivedType with a value and the kind property, and mark
 * OtherPayment as the type used when the tag is missing or unknown; StrictBase has none.
 * RecordingStructuredLog stores each entry with a copy of the properties pushed at that moment, so
 * the event logger tests see properties that are gone afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.Logging;
using galveRio.Logging.Events;
using galveRio.Service;
using galveRio.Utils;
using galveRio.Utils.Json;
using Newtonsoft.Json;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Arguments are the subtype, its tag value and the tag property name; the trailing true makes
    /// OtherPayment the fallback, as NullMissingAndUnknownTags shows.
    /// </summary>
    [DataContract]
    [KnownDerivedType(typeof(CashPayment), "cash", "kind")]
    [KnownDerivedType(typeof(CardPayment), "card", "kind")]
    [KnownDerivedType(typeof(OtherPayment), "other", "kind", true)]
    public abstract class Payment
    {
        [DataMember] public decimal Sum { get; set; }
    }

    [DataContract] public class CashPayment : Payment { }

    [DataContract]
    public class CardPayment : Payment
    {
        [DataMember] public Payment Fallback { get; set; }
        [DataMember] public DateTime PaidAt { get; set; }
        /// <summary>
        /// Written as a date only, so the time is lost on the way back.
        /// </summary>
        [DataMember, JsonConverter(typeof(OnlyDateConverter))] public DateTime ValidTill { get; set; }
    }

    [DataContract] public class OtherPayment : Payment { }

    /// <summary>
    /// No fallback subtype, so an unknown tag throws NotSupportedException.
    /// </summary>
    [DataContract]
    [KnownDerivedType(typeof(Strict), "strict", "kind")]
    public abstract class StrictBase { }

    [DataContract] public class Strict : StrictBase { }

    [DataContract]
    public class Cheque
    {
        [DataMember] public Payment Payment { get; set; }
    }

    public class JsonTests
    {
        [Fact]
        public void TaggedContract_WritesTagFirstAndReadsTheSubtypeBack()
        {
            var json = new Cheque { Payment = new CashPayment { Sum = 5 } }.ToJson();

            // The tag is written before other members, names are camel-cased, and reading through
            // the abstract member restores CashPayment.
            Assert.Matches("\"payment\": \\{\\s*\"kind\": \"cash\",\\s*\"sum\": 5", json);
            var payment = Assert.IsType<CashPayment>(json.FromJson<Cheque>().Payment);
            Assert.Equal(5, payment.Sum);
        }

        [Fact]
        public void NestedTaggedMember_KeepsItsTag()
        {
            var card = new CardPayment { Sum = 1, Fallback = new CashPayment { Sum = 2 } };

            // Read as the abstract base, the tag picks CardPayment, and the nested Fallback keeps
            // its own cash tag.
            var read = Assert.IsType<CardPayment>(card.ToJson().FromJson<Payment>());

            Assert.Equal(2, Assert.IsType<CashPayment>(read.Fallback).Sum);
        }

        [Theory]
        [InlineData("{\"payment\":null}", null)]
        [InlineData("{\"payment\":{\"sum\":3}}", typeof(OtherPayment))]
        [InlineData("{\"payment\":{\"kind\":\"gift\",\"sum\":3}}", typeof(OtherPayment))]
        public void NullMissingAndUnknownTags(string json, Type expected)
        {
            // A null member stays null, while a missing or unknown tag both give OtherPayment.
            Assert.Equal(expected, json.FromJson<Cheque>().Payment?.GetType());
        }

        [Fact]
        public void UnknownTagWithoutDefaultType_Throws()
        {
            Assert.Throws<NotSupportedException>(() => "{\"kind\":\"loose\"}".FromJson<StrictBase>());
        }

        [Fact]
        public void Dates_UseTransportAndDateOnlyFormats()
        {
            var json = new CardPayment { PaidAt = new DateTime(2024, 1, 5, 9, 3, 7, 250), ValidTill = new DateTime(2025, 2, 28, 23, 0, 0) }.ToJson();

            // PaidAt keeps milliseconds in a space-separated date-and-time text; ValidTill's 23:00
            // comes back as midnight.
            Assert.Contains("\"paidAt\": \"2024-01-05 09:03:07.250\"", json);
            Assert.Contains("\"validTill\": \"2025-02-28\"", json);
            var read = (CardPayment)json.FromJson<Payment>();
            Assert.Equal(new DateTime(2024, 1, 5, 9, 3, 7, 250), read.PaidAt);
            Assert.Equal(new DateTime(2025, 2, 28), read.ValidTill);
        }
    }

    public class ContractsTests
    {
        [Fact]
        public void TransportExceptions_KeepTheirFlagsAndCodeThroughJson()
        {
            // A TransportException keeps its retry flag; an ApiException read back as its
            // TransportException base keeps its error code, and the ApiExceptions here don't allow
            // retry.
            var retry = new TransportException("busy", true).ToJson().FromJson<TransportException>();
            var coded = new ApiException("bad point", Guid.Empty, System.Net.HttpStatusCode.BadRequest, "DELIVERY_POINT_REQUIRED").ToJson().FromJson<TransportException>();

            Assert.True(retry.AllowRetry);
            Assert.Equal("busy", retry.Message);
            Assert.False(coded.AllowRetry);
            Assert.False(coded.UserFriendly);
            Assert.Equal("DELIVERY_POINT_REQUIRED", coded.ErrorCode);
            Assert.False(new ApiException("x", Guid.NewGuid()).AllowRetry);
        }

        [Fact]
        public void HeaderExtensions_ReadWhatTheyWrite()
        {
            // The setters write plain keys into any string dictionary, the correlation id under
            // TrnCorrelationId as the host test sends it; a missing key reads as null.
            var headers = new Dictionary<string, string>();
            headers.SetCorrelationId("c");
            headers.SetAppType("front");
            headers.SetAppId("42");
            headers.SetPassword("p");

            Assert.Equal("c", headers["TrnCorrelationId"]);
            Assert.Equal(new[] { "c", "front", "42", "p" }, new[] { headers.GetCorrelationId(), headers.GetAppType(), headers.GetAppId(), headers.GetPassword() });
            Assert.Null(new Dictionary<string, string>().GetAppId());
        }

        [Fact]
        public void TransportConstants_QueueNames()
        {
            var id = Guid.NewGuid();
            Assert.Equal("transport.reply." + id, TransportConstants.RabbitMq.GetExternalSystemReplyQueue(id));
            Assert.Equal("transport.front.in.42", TransportConstants.RabbitMq.GetExternalSystemInQueue(ExternalSystemType.Front, "42"));
            Assert.Equal("transport.rms.out", TransportConstants.RabbitMq.GetExternalSystemOutQueue(ExternalSystemType.Rms));
        }
    }

    public class RecordingStructuredLog : IStructuredLog
    {
        public readonly List<(string level, string template, Exception exc, object[] values)> Entries = new List<(string, string, Exception, object[])>();
        public readonly Dictionary<string, string> Properties = new Dictionary<string, string>();
        /// <summary>
        /// Parallel to Entries: item i copies Properties as they stood when entry i was written,
        /// since the test expects them removed afterwards.
        /// </summary>
        public readonly List<Dictionary<string, string>> PropertiesAtEntry = new List<Dictionary<string, string>>();

        private void Add(string level, string template, Exception exc, object[] values)
        {
            Entries.Add((level, template, exc, values));
            PropertiesAtEntry.Add(new Dictionary<string, string>(Properties));
        }

        public void DebugStructured(string messageTemplate, params object[] values) => Add("debug", messageTemplate, null, values);
        public void InfoStructured(string messageTemplate, params object[] values) => Add("info", messageTemplate, null, values);
        public void WarnStructured(string messageTemplate, params object[] values) => Add("warn", messageTemplate, null, values);
        public void ErrorStructured(string messageTemplate, params object[] values) => Add("error", messageTemplate, null, values);
        public void ErrorStructured(string messageTemplate, Exception exc, params object[] values) => Add("error", messageTemplate, exc, values);
        public void FatalStructured(string messageTemplate, params object[] values) => Add("fatal", messageTemplate, null, values);
        public void FatalStructured(string messageTemplate, Exception exc, params object[] values) => Add("fatal", messageTemplate, exc, values);

        public IDisposable TryPushProperty(string key, string value)
        {
            // Overwrites any earlier value; disposing removes the key instead of restoring that
            // value.
            Properties[key] = value;
            return new Removal(() => Properties.Remove(key));
        }

        private class Removal : IDisposable
        {
            private readonly Action action;
            public Removal(Action action) => this.action = action;
            public void Dispose() => action();
        }
    }

    public class EventLoggerTests
    {
        [Fact]
        public void EventLogger_WritesOneEntryPerOperationWithItsDuration()
        {
            var log = new RecordingStructuredLog();
            var factory = new EventLoggerFactory(log, new InstanceInfo(Guid.NewGuid(), "orders"), "trnHttp");
            var correlationId = Guid.NewGuid();
            long? duration = null;

            // This overload takes an address, the correlation id and a callback receiving the
            // duration; after the 20 ms sleep it is at least 20, so it is in milliseconds.
            using (var events = factory.Create("10.0.0.1", correlationId, x => duration = x))
            {
                events.InitEventName("CreateOrder");
                events.AddLoggedParam(CommonLoggedParams.OrderId, "7");
                System.Threading.Thread.Sleep(20);
            }

            // One info entry appears once the logger is disposed: outcome, factory source name and
            // event name first, duration at index 4 and params as [OrderId=7], at index 5.
            var entry = Assert.Single(log.Entries);
            Assert.Equal("info", entry.level);
            Assert.Equal(new object[] { "success", "trnHttp", "CreateOrder" }, entry.values.Take(3));
            Assert.Equal(duration, entry.values[4]);
            Assert.True(duration >= 20);
            Assert.Equal("[OrderId=7],", entry.values[5]);
            // Correlation id and service name were present while the entry was written and removed
            // after, leaving Properties empty.
            Assert.Equal(correlationId.ToString(), log.PropertiesAtEntry[0]["correlationId"]);
            Assert.Equal("orders", log.PropertiesAtEntry[0]["serviceName"]);
            Assert.Empty(log.Properties);
        }

        [Fact]
        public void EventLogger_ErrorsAndSingleUseNames()
        {
            var log = new RecordingStructuredLog();
            var failure = new InvalidOperationException("boom");
            // This overload already names the event Pay, so InitEventName below throws: a name is
            // set once.
            using (var events = new EventLoggerFactory(log, new InstanceInfo(Guid.NewGuid(), "orders"), "trnHttp")
                       .Create("area", "Pay", "host", Guid.NewGuid()))
            {
                Assert.Throws<ArgumentException>(() => events.InitEventName("Again"));
                events.AddLoggedParam("CrmId", "1");
                // The string CrmId and CommonLoggedParams.CrmId must name the same param for this
                // second add to throw.
                Assert.Throws<ArgumentException>(() => events.AddLoggedParam(CommonLoggedParams.CrmId, "2"));
                events.SetException(failure);
            }

            var entry = Assert.Single(log.Entries);
            // SetException turns the single entry into an error one carrying the exception, with
            // error as its first value.
            Assert.Equal(("error", failure), (entry.level, entry.exc));
            Assert.Equal("error", entry.values[0]);
        }
    }
}

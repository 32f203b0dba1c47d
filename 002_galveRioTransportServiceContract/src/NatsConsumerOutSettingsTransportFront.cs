/*
 * Consumer settings for the transport side of the FRONT_OUT stream: fixed stream, subject, subject
 * prefix and consumer names, plus the routes this consumer accepts.
 */
using System.Collections.Generic;
using galveRio.Nats.Contracts;

namespace galveRio.TransportService.Contracts.Front
{
    public class NatsConsumerOutSettingsTransportFront : NatsConsumerOutSettings
    {
        public override string Stream => "FRONT_OUT";
        public override string Subject => "front_out.transport";
        public override string SubjectNamePrefix => "front_out.";
        public override string Consumer => "front_out_consumer_transport";
        /// <summary>
        /// Route names come from RouteNames, and a new array is built on each access;
        /// HandshakeResponse is not in the list.
        /// </summary>
        protected override IEnumerable<string> Routes => new []
        {
            RouteNames.FrontCheckUpdatesError,
            RouteNames.ReportTerminalGroupAlive,
            RouteNames.TerminalGroupEmergencyMode,
            RouteNames.Handshake
        };
    }
}

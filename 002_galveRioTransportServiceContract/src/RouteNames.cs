/*
 * Route strings built as prefix/message-name pairs; ReportTerminalGroupAlive uses the Dictionaries
 * prefix, while the others use Transport.
 */
namespace galveRio.TransportService.Contracts.Front
{
    public static class RouteNames
    {
        public const string ReportTerminalGroupAlive = "Dictionaries/ReportTerminalGroupAlive";
        public const string TerminalGroupEmergencyMode = "Transport/TerminalGroupEmergencyMode";
        public const string FrontCheckUpdatesError   = "Transport/FrontCheckUpdatesError";
        
        public const string Handshake = "Transport/Handshake";
        /// <summary>
        /// Handshake replies use this route.
        /// </summary>
        public const string HandshakeResponse = "Transport/HandshakeResponse";
    }
}

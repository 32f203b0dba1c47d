/*
 * Holds string constants that name logging areas for transport, public-API and undefined HTTP
 * traffic, and for two RabbitMQ sources.
 */
namespace galveRio.Service
{
    public static class EvenLoggerAreas
    {
        public const string TransportHttp = "trnHttp";
        public const string PublicApiHttp = "publicApiHttp";
        public const string UndefinedHttp = "undefinedHttp";

        public const string FrontRabbitMq = "frontRmq";
        public const string RmsRabbitMq = "rmsRmq";
    }
}

/*
 * Kinds of external system; each name, lowercased, becomes a segment of RabbitMQ queue names.
 */
namespace galveRio.Common.Contracts
{
    public enum ExternalSystemType
    {
        Front,
        Rms
    }
}

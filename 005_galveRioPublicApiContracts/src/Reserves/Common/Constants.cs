/*
 * Defines one compile-time constant, MaxEventTypeLength, equal to 160.
 */
namespace galveRio.PublicApi.Contracts.Reserves.Common
{
    public class Constants
    {
        public const int MaxEventTypeLength = 160;
    }
}

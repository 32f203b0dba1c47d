/*
 * Holds string constants naming a "type" discriminator property and its two customer-kind values.
 */
namespace galveRio.OrdersService.Contracts.Front.Common
{
    public static class CustomerType
    {
        public const string PropertyName = "type";
        public const string Anonymous = "one-time";
        public const string Regular = "regular";
    }
}

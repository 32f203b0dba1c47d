/*
 * String tags "Cash", "Card", "BraratroCard" and "External" (built with nameof). The Payment
 * attributes pair them with subclasses under the "paymentTypeKind" key.
 */
namespace galveRio.OrdersService.Contracts.Front.Common
{
    public static class PaymentItemType
    {
        public const string Cash = nameof(Cash);
        
        public const string Card = nameof(Card);
        
        public const string BraratroCard = nameof(BraratroCard);

        public const string External = nameof(External);

        public static class Property
        {
            public const string Name = "paymentTypeKind";
        }
    }
}

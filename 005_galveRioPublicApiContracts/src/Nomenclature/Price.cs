/*
 * Holds a current price and an optional next price, with the date NextDatePrice and its own
 * menu-inclusion flag. NextPrice and NextDatePrice are nullable independently, so the constructor
 * accepts a date without a price, or a price without a date. NextIncludedInMenu is a required bool
 * even when no next price exists.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class Price
    {
        public Price(
            decimal currentPrice,
            bool isIncludedInMenu,
            decimal? nextPrice,
            bool nextIncludedInMenu,
            DateTime? nextDatePrice)
        {
            CurrentPrice = currentPrice;
            IsIncludedInMenu = isIncludedInMenu;
            NextPrice = nextPrice;
            NextIncludedInMenu = nextIncludedInMenu;
            NextDatePrice = nextDatePrice;
        }


        [DataMember(IsRequired = true)]
        public decimal CurrentPrice { get; }

        [DataMember(IsRequired = true)]
        public bool IsIncludedInMenu { get; }
        
        [DataMember(IsRequired = false)]
        public decimal? NextPrice { get; }

        [DataMember(IsRequired = true)]
        public bool NextIncludedInMenu { get; }

        [DataMember(IsRequired = false)]
        public DateTime? NextDatePrice { get; }
    }
}

/*
 * Describes which house numbers a binding covers: a range type, a starting number and a maximum
 * number, a flag for an unlimited range, and a list of specific house numbers kept as strings.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions
{
    [DataContract]
    public class HousesRange
    {
        public HousesRange(HousesRangeType type, int startingNumber, int maxNumber, bool isUnlimitedRange, string[] specificNumbers)
        {
            Type = type;
            StartingNumber = startingNumber;
            MaxNumber = maxNumber;
            IsUnlimitedRange = isUnlimitedRange;
            // Only SpecificNumbers is null-checked. The constructor neither compares
            // StartingNumber with MaxNumber nor ties either of them to IsUnlimitedRange.
            SpecificNumbers = specificNumbers ?? throw new ArgumentNullException(nameof(specificNumbers));
        }

        [DataMember(IsRequired = true)]
        public HousesRangeType Type { get; }

        [DataMember(IsRequired = true)]
        public int StartingNumber { get; }

        [DataMember(IsRequired = true)]
        public int MaxNumber { get; }

        [DataMember(IsRequired = true)]
        public bool IsUnlimitedRange { get; }

        [DataMember(IsRequired = true)]
        public string[] SpecificNumbers { get; }
    }
}

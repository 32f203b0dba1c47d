/*
 * Discount card identified by its track string. A null track throws ArgumentNullException, but an
 * empty string is accepted.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class DiscountCard
    {
        public DiscountCard([NotNull] string track)
        {
            Track = track ?? throw new ArgumentNullException(nameof(track));
        }

        [NotNull]
        [DataMember(IsRequired = true)]
        public string Track { get; }
    }
}

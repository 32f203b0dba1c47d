/*
 * Immutable record of one delivery restriction, held in the Restrictions array of
 * DeliveryRestrictions. Every property is get-only, so its values can only be given when the
 * object is built.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions
{
    public class DeliveryRestrictionItem
    {
        /// <summary>
        /// Parameters map one-to-one onto properties with no checks, so a null Zone, null ids and
        /// any WeekMap, From or To value pass through unchanged.
        /// </summary>
        public DeliveryRestrictionItem(decimal? minSum, Guid? terminalGroupId, Guid? organizationId, string zone, int weekMap, int? from, int? to, int priority, long deliveryDurationInMinutes, Guid? deliveryServiceProductId)
        {
            MinSum = minSum;
            TerminalGroupId = terminalGroupId;
            OrganizationId = organizationId;
            Zone = zone;
            WeekMap = weekMap;
            From = from;
            To = to;
            Priority = priority;
            DeliveryDurationInMinutes = deliveryDurationInMinutes;
            DeliveryServiceProductId = deliveryServiceProductId;
        }

        [DataMember(IsRequired = true)]
        public decimal? MinSum { get; }

        [DataMember(IsRequired = true)]
        public Guid? TerminalGroupId { get; }

        [DataMember(IsRequired = true)]
        public Guid? OrganizationId { get; }

        [DataMember(IsRequired = true)]
        public string Zone { get; }

        [DataMember(IsRequired = true)]
        public int WeekMap { get; }

        /// <summary>
        /// From and To are nullable and are not compared with each other, so a From greater than To
        /// is kept as given.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? From { get; }

        [DataMember(IsRequired = true)]
        public int? To { get; }

        [DataMember(IsRequired = true)]
        public int Priority { get; }

        [DataMember(IsRequired = true)]
        public long DeliveryDurationInMinutes { get; }

        [DataMember(IsRequired = true)]
        public Guid? DeliveryServiceProductId { get; }
    }
}

/*
 * Describes a delivery guest returned by the API, where only the name is mandatory and every other
 * field is nullable and marked optional in the contract.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response
{
    [DataContract]
    public class DeliveryGuestInfo
    {
        public DeliveryGuestInfo(Guid? id, string name, DateTime? birthDate, string comment, Guid? marketingSourceId)
        {
            Id = id;
            // A null name throws ArgumentNullException, which matches its required contract
            // member; an empty string is still accepted.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            BirthDate = birthDate;
            Comment = comment;
            MarketingSourceId = marketingSourceId;
        }

        [DataMember(IsRequired = false)]
        public Guid? Id { get; }

        [DataMember(IsRequired = true)]
        public string Name { get; }

        [DataMember(IsRequired = false)]
        public DateTime? BirthDate { get; }

        [DataMember(IsRequired = false)]
        public string Comment { get; }

        [DataMember(IsRequired = false)]
        public Guid? MarketingSourceId { get; }
    }
}

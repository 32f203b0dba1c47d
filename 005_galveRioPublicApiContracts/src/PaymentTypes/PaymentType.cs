/*
 * Holds one payment type as a data contract: optional identity, code and display text, boolean
 * flags, two optional enum classifications, the ids of linked marketing campaigns and the terminal
 * groups it is bound to. The constructor copies each argument into a public settable property and
 * rejects null only for the two arrays. Every other value, Id and Code included, is stored as
 * given and may be null or default.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Terminals;

namespace galveRio.PublicApi.Contracts.PaymentTypes
{
    [DataContract]
    public class PaymentType
    {
        public PaymentType(Guid? id,
            string code,
            string name,
            string comment,
            bool combinable,
            long? externalRevision,
            Guid[] applicableMarketingCampaigns,
            bool isDeleted,
            bool printCheque,
            PaymentProcessingType? paymentProcessingType,
            PaymentTypeKind? paymentTypeKind,
            TerminalGroup[] terminalGroups)
        {
            Id = id;
            Code = code;
            Name = name;
            Comment = comment;
            Combinable = combinable;
            ExternalRevision = externalRevision;
            // An empty array passes; only null throws, so a newly built instance always has a
            // campaign list, even if it has no entries.
            ApplicableMarketingCampaigns = applicableMarketingCampaigns ?? throw new ArgumentNullException(nameof(applicableMarketingCampaigns));
            IsDeleted = isDeleted;
            PrintCheque = printCheque;
            PaymentProcessingType = paymentProcessingType;
            PaymentTypeKind = paymentTypeKind;
            TerminalGroups = terminalGroups ?? throw new ArgumentNullException(nameof(terminalGroups));
        }

        /// <summary>
        /// Id is nullable and optional, so a payment type can be sent with no identifier at all.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? Id { get; set; }

        [DataMember(IsRequired = false)]
        public string Code { get; set; }

        [DataMember(IsRequired = false)]
        public string Name { get; set; }

        [DataMember(IsRequired = false)]
        public string Comment { get; set; }

        [DataMember(IsRequired = false)]
        public bool Combinable { get; set; }

        [DataMember(IsRequired = false)]
        public long? ExternalRevision { get; set; }

        /// <summary>
        /// Marked required, in line with the constructor's null check on the same array.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid[] ApplicableMarketingCampaigns { get; set; }

        [DataMember(IsRequired = false)]
        public bool IsDeleted { get; set; }

        [DataMember(IsRequired = false)]
        public bool PrintCheque { get; set; }

        [DataMember(IsRequired = false)]
        public PaymentProcessingType? PaymentProcessingType { get; set; }

        [DataMember(IsRequired = false)]
        public PaymentTypeKind? PaymentTypeKind { get; set; }

        /// <summary>
        /// Required like the campaign list: it may be empty but not null when set through the
        /// constructor.
        /// </summary>
        [DataMember(IsRequired = true)]
        public TerminalGroup[] TerminalGroups { get; set; }
    }
}

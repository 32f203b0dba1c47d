/*
 * Lists the available external menus and price categories, tied to their request by CorrelationId.
 * Both arrays are optional in the contract and the constructor stores them unchecked, so consumers
 * must handle either one being null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class MenusDataResponse : Common.IWithCorrelationId
    {
        public MenusDataResponse(
            Guid correlationId,
            ExternalMenu[] externalMenus,
            PriceCategory[] priceCategories)
        {
            CorrelationId = correlationId;
            ExternalMenus = externalMenus;
            PriceCategories = priceCategories;
        }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        [DataMember(IsRequired = false)]
        public ExternalMenu[] ExternalMenus { get; }

        [DataMember(IsRequired = false)]
        public PriceCategory[] PriceCategories { get; }
    }
}

using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Drafts
{
    /// <summary>
    /// Search across drafts of several organizations. Every filter other than organizations can be
    /// left unset.
    /// </summary>
    [DataContract]
    public class FilterDraftsRequest: IByMultipleOrganizations
    {
        /// <summary>
        /// The constructor does no validation. A null phone or null sourceKeys is stored as is, and
        /// so are negative limit or offset values.
        /// </summary>
        public FilterDraftsRequest(
            Guid[] organizationIds,
            DateTime? dateFrom,
            DateTime? dateTo,
            string phone,
            int? limit,
            int? offset,
            string[] sourceKeys,
            Guid[]? terminalGroupIds = null,
            string? searchText = null,
            OrderDraftSortProperty? sortProperty = null,
            SortDirection? sortDirection = null,
            Guid[]? operatorIds = null)
        {
            // Copied without a null check, even though the member is marked required.
            OrganizationIds = organizationIds;
            DateFrom = dateFrom;
            DateTo = dateTo;
            Phone = phone;
            Limit = limit;
            Offset = offset;
            SourceKeys = sourceKeys;
            TerminalGroupIds = terminalGroupIds;
            SearchText = searchText;
            SortProperty = sortProperty;
            SortDirection = sortDirection;
            OperatorIds = operatorIds;
        }

        /// <summary>
        /// Идентификатор организации.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid[] OrganizationIds { get; }
        
        /// <summary>
        /// Дата начала периода.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? DateFrom { get; }
        
        /// <summary>
        /// Дата окончания периода.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? DateTo { get; }
        
        /// <summary>
        /// Телефон клиента.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string? Phone { get; }
        
        /// <summary>
        /// Размер страницы.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int? Limit { get; }
        
        /// <summary>
        /// Номер страницы.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int? Offset { get; }
        
        /// <summary>
        /// Источники заказа.
        /// 
        /// Фильтрация заказов по источнику (обязательный параметр для операторов КЦ)
        /// </summary>
        [DataMember(IsRequired = false)]
        public string[]? SourceKeys { get; set; }

        /// <summary>
        /// Фильтрация по идентификаторам групп терминалов.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid[]? TerminalGroupIds { get; set; }

        /// <summary>
        /// Строка для поиска совпадений в номерах заказов и в телефонах. Поиск не зависит от регистра.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string? SearchText { get; }
        /// <summary>
        /// Использовать для сортировки по значениям одного из атрибутов заказа.
        /// </summary>
        [DataMember(IsRequired = false)]
        public OrderDraftSortProperty? SortProperty { get; }

        /// <summary>
        /// Использовать для указания или изменения направления сортировки.
        /// </summary>
        [DataMember(IsRequired = false)]
        public SortDirection? SortDirection { get; }
        
        /// <summary>
        /// Фильтрация по создателю заказа.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid[]? OperatorIds { get; }
    }
}

using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;
using galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Создать заказ по столу
/// </summary>
[DataContract]
public class CreateTableOrderRequest : OrderBase
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="externalId">Id для передачи в КСО (обязательное поле для значения "Открыт")</param>
    /// <param name="externalNumber">номер из внешней системы</param>
    /// <param name="tableIds">Список Id столов</param>
    /// <param name="items">Список блюд для добавления в заказ</param>
    /// <param name="combos">Список комбо, которые добавляются в заказ</param>
    /// <param name="payments">Список оплат</param>
    /// <param name="tips">id сотрудника, которому выдается чаевые и сумма чаевых</param>
    /// <param name="sourceKey">Ключ, идентифицирующий источник заказа. Должен быть определен в номенклатуре</param>
    /// <param name="discountsInfo">Информация о скидках</param>
    /// <param name="braratroCard5Info">Данные для дисконтной программы braratro Card 5</param>
    /// <param name="isTrustedPrices">Устанавливает признак доверия ценам, переданным в заказе.</param>
    /// <param name="orderTypeId">Тип заказа</param>
    /// <param name="chequeAdditionalInfo">Информация для печати вместе с чеком</param>
    /// <param name="customer">Информация о госте</param>
    /// <param name="phone">Телефон для связи</param>
    /// <param name="guestCount">Количество гостей</param>
    /// <param name="tabName">Название таба</param>
    /// <param name="autoServicePrint">Автоматическая печать служебной накладной. Если указано true, в пробитом заказе будет проставлено свойство "Служебная накладная". Если указано false, в пробитом заказе будет проставлено свойство "Не служебная накладная"</param>
    /// <param name="hasBraratroCardDiscounts">Есть ли дисконты braratroCard</param>
    /// <param name="externalData">Внешние данные</param>
    /// <param name="priceCategoryId">Идентификатор ценовой категории заказа.</param>
    public CreateTableOrderRequest(
        Guid externalId,
        string externalNumber,
        Guid[] tableIds,
        OrderItem[] items,
        Combo[] combos,
        Payment[] payments,
        TipsPayment[] tips,
        string sourceKey,
        DiscountsInfo discountsInfo,
        BraratroCard5Info braratroCard5Info,
        bool isTrustedPrices,
        Guid? orderTypeId,
        RegularCustomer customer,
        string phone,
        ChequeAdditionalInfo chequeAdditionalInfo,
        int? guestCount,
        string tabName,
        bool autoServicePrint,
        bool hasBraratroCardDiscounts,
        ExternalData[] externalData,
        Guid? priceCategoryId)
        :base(items, combos, payments, tips, sourceKey, discountsInfo, braratroCard5Info, isTrustedPrices, orderTypeId,
            chequeAdditionalInfo, hasBraratroCardDiscounts, externalData)
    {
        // A phone is needed only when a customer is given. With customer null, phone may be null
        // or blank. With a customer, a phone of "" or "  " throws, even though
        // ArgumentNullException is the type used for it.
        if (customer != null && string.IsNullOrWhiteSpace(phone))
            throw new ArgumentNullException(nameof(phone));
        
        // Base-class fields such as items, payments and discounts are set by OrderBase before this
        // body runs, so the phone check above happens after they are already assigned.
        ExternalId = externalId;
        ExternalNumber = externalNumber;
        // TableIds is a required data member but is not null-checked here, unlike in
        // InitTableOrderRequest.
        TableIds = tableIds;
        Customer = customer;
        Phone = phone;
        GuestCount = guestCount;
        TabName = tabName;
        AutoServicePrint = autoServicePrint;
        // PriceCategoryId is the only property with a public setter. It can be changed after
        // construction, and null means no price category is sent.
        PriceCategoryId = priceCategoryId;
    }

    /// <summary>
    /// Id для передачи в КСО (обязательное поле для значения "Открыт")
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid ExternalId { get; }

    /// <summary>
    /// номер из внешней системы
    /// </summary>
    [DataMember(IsRequired = false)]
    public string ExternalNumber { get; }

    /// <summary>
    /// Список Id столов
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid[] TableIds { get; }

    /// <summary>
    /// Информация о госте
    /// </summary>
    [DataMember(IsRequired = false)]
    public RegularCustomer Customer { get; }

    /// <summary>
    /// Телефон для связи
    /// </summary>
    [DataMember(IsRequired = false)]
    public string Phone { get; }

    /// <summary>
    /// Количество гостей
    /// </summary>
    [DataMember(IsRequired = false)]
    public int? GuestCount { get; }

    /// <summary>
    /// Название таба
    /// </summary>
    [DataMember(IsRequired = false)]
    public string TabName { get; }

    /// <summary>
    /// Автоматическая печать служебной накладной.
    /// <para>Если указано true, в пробитом заказе будет проставлено свойство "Служебная накладная".</para>
    /// <para>Если указано false, в пробитом заказе будет проставлено свойство "Не служебная накладная"</para>
    /// </summary>
    [DataMember(IsRequired = true)]
    public bool AutoServicePrint { get; }

    /// <summary>
    /// Идентификатор ценовой категории заказа.
    /// </summary>
    [DataMember(IsRequired = false)]
    public Guid? PriceCategoryId { get; set; }
}

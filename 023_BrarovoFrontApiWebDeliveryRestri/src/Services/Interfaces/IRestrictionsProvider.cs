using System;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Services.Interfaces
{
    /// <summary>
    /// Supplies the web delivery restrictions loaded from the cloud.
    /// </summary>
    internal interface IRestrictionsProvider
    {
        /// <summary>
        /// Вызывается когда загружены и проинициализированы конфигурационные параметры ограничений.
        /// </summary>
        event EventHandler RestrictionsInitialized;

        /// <summary>
        /// Идентификатор блюда "доставка"
        /// </summary>
        Guid? DeliveryServiceProductId { get; }

        /// <summary>
        /// Получить результат вызова метода GetDeliveryRestrictions из облана.
        /// </summary>
        GetDeliveryRestrictionsResponse GetRestrictions();

        /// <summary>
        /// Получить результат вызова метода GetAllowedRestrictions из облана.
        /// </summary>
        GetAllowedRestrictionsResponse GetAllowedRestrictions(GetAllowedRestrictionsRequest request);
    }
}

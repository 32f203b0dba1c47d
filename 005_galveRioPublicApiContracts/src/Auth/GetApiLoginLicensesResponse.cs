/*
 * Response to a licenses request. It maps each module name to its ApiLoginLicense and also carries
 * the request's correlation id.
 */
namespace galveRio.PublicApi.Contracts.Auth
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;
    using galveRio.PublicApi.Contracts.Integration;
    using JetBrains.Annotations;

    /// <summary>
    /// Ответ на запрос лицензий
    /// </summary>
    [DataContract]
    [UsedImplicitly]
    public class GetApiLoginLicensesResponse : IWithCorrelationId
    {
        /// <summary>
        /// Parameters come in the order modules, then correlation id. This is the reverse of most
        /// responses here, so positional callers must follow it.
        /// </summary>
        public GetApiLoginLicensesResponse(IDictionary<string, ApiLoginLicense> modules, Guid correlationId)
        {
            // Null throws; an empty dictionary is accepted.
            Modules = modules ?? throw new ArgumentNullException(nameof(modules));
            CorrelationId = correlationId;
        }

        /// <summary>
        /// Ключ-занчение.
        /// ключ - название модуля
        /// значение - лицензия модуля
        /// </summary>
        [DataMember(IsRequired = true)]
        public IDictionary<string, ApiLoginLicense> Modules { get; }

        /// <summary>
        /// Correlation id.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }
    }
}

using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
    /// <summary>Ответ на создание или удаление рабочей смены сотрудника</summary>
    public class ChangePersonalSessionResponse : IWithCorrelationId
    {
        /// <param name="error">Ошибка, которая возникла при обработке запроса. Если поле пустое, значит запрос отработал успешно.</param>
        public ChangePersonalSessionResponse(Guid correlationId, string error)
        {
            CorrelationId = correlationId;
            // Error is stored without any check, so success is signalled only by leaving it null
            // or empty.
            Error = error;
        }

        /// <summary>Идентификатор запроса</summary>
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        /// <summary>Ошибка, которая возникла при обработке запроса. Если поле пустое, значит запрос отработал успешно.</summary>
        [DataMember(IsRequired = false)]
        public string Error { get; }
    }
}

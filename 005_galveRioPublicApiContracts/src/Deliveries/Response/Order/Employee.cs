using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Сотрудник ресторана.
    /// </summary>
    [DataContract]
    public sealed class Employee
    {
        /// <summary>
        /// Name must be non-null. Phone is optional and stored without any format check, so the
        /// international format in its doc is not enforced here.
        /// </summary>
        public Employee(Guid id, string name, string phone)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Phone = phone;
        }

        /// <summary>
        /// Внутренний идентификатор сотрудника.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Фамилия и имя сотрудника.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }

        /// <summary>
        /// Телефон сотрудника.
        /// Формат международный с кодом страны.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Phone { get; }
    }
}

/*
 * Immutable contact card of one employee: an id, the name parts, an email and two phone numbers,
 * all set once by the constructor and carried by EmployeeInfoResponse. Only Id is marked required,
 * and every string member is optional in the contract.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Employees
{
    [DataContract]
    public class EmployeeInfo
    {
        /// <summary>
        /// No argument is checked, so any string may be null or empty and is stored as given.
        /// Callers should expect missing name parts or missing contacts.
        /// </summary>
        public EmployeeInfo(Guid id, string firstName, string middleName, string lastName, string email, string phone, string cellPhone)
        {
            Id = id;
            FirstName = firstName;
            MiddleName = middleName;
            LastName = lastName;
            // The email and phone values are kept as raw strings, with no format validation.
            Email = email;
            Phone = phone;
            CellPhone = cellPhone;
        }

        /// <summary>
        /// Идентификатор сотрудника.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Имя.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string FirstName { get; }

        /// <summary>
        /// Отчество.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string MiddleName { get; }

        /// <summary>
        /// Фамилия.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string LastName { get; }

        /// <summary>
        /// Адрес электронной почты
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Email { get; }

        /// <summary>
        /// Телефон
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Phone { get; }

        /// <summary>
        /// Мобильный телефон
        /// </summary>
        [DataMember(IsRequired = false)]
        public string CellPhone { get; }
    }
}

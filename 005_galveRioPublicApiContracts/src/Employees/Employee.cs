using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Employees
{
    /// <summary>
    /// Employee as returned in employee lists; only Id is required, every name field may be absent.
    /// </summary>
    [DataContract]
    public class Employee
    {
        /// <summary>
        /// No argument is checked, so any name, display name or code may be null.
        /// </summary>
        public Employee(Guid id, string firstName, string middleName, string lastName, string displayName, string code, bool isDeleted)
        {
            Id = id;
            FirstName = firstName;
            MiddleName = middleName;
            LastName = lastName;
            DisplayName = displayName;
            Code = code;
            IsDeleted = isDeleted;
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
        /// Отображаемое имя (если пуст, формируется из имен).
        /// </summary>
        [DataMember(IsRequired = false)]
        public string DisplayName { get; }

        /// <summary>
        /// Код пользователя
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Code { get; }

        /// <summary>
        /// Признак того, что удален
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool IsDeleted { get; }
    }
}

using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Сотрудник
	/// </summary>
	[DataContract]
	public sealed class Employee
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="Employee"/>
		/// </summary>
		/// <param name="id">Id сотрудника</param>
		/// <param name="name">Имя сотрудника</param>
		/// <param name="phone">Телефон сотрудника</param>
		/// <exception cref="ArgumentNullException">если <paramref name="name"/> равен null</exception>
		public Employee(Guid id, [NotNull] string name, [CanBeNull] string phone = default)
		{
			Id = id;
			// Name must be non-null, but Phone is optional and defaults to null when omitted.
			Name = name ?? throw new ArgumentNullException(nameof(name));
			// Phone stays null when the caller leaves out the optional argument.
			Phone = phone;
		}

		/// <summary>
		/// Id сотрудника
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		/// Имя сотрудника
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public string Name { get; }

		/// <summary>
		/// Телефон сотрудника
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public string Phone { get; }
	}
}

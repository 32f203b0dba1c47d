/*
 * Describes the guest attached to a table order: id, name, surname, comment, birthdate, email,
 * notification preference, gender and phone, all set through the constructor. Nothing is validated
 * here. The StringLength limit of 60 on name, surname and comment exists only as attributes for
 * whatever validator reads them. Id alone has a public setter, so it can be filled in after
 * construction.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;
using galveRio.PublicApi.Contracts.Deliveries.Common;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.TableOrders.Request
{
	/// <summary>
	/// Клиент с заказом на столе.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class TableOrderCustomer
	{
		/// <summary>
		/// Gender is the only parameter not declared nullable or CanBeNull. A call with every other
		/// argument null still builds a customer that has only Gender set.
		/// </summary>
		public TableOrderCustomer(Guid? id, [CanBeNull] string name, [CanBeNull] string surname, [CanBeNull] string comment, DateTime? birthdate, [CanBeNull] string email, bool? shouldReceiveOrderStatusNotifications, Gender gender, [CanBeNull] string phone)
		{
			Id = id;
			Name = name;
			Surname = surname;
			Comment = comment;
			// Birthdate is not compared with the current date, so any value is kept, including one
			// in the future.
			Birthdate = birthdate;
			// The email is stored without any format check.
			Email = email;
			// A null value means no preference was given, which differs from an explicit false.
			ShouldReceiveOrderStatusNotifications = shouldReceiveOrderStatusNotifications;
			Gender = gender;
			// The phone is stored as passed, with no format or length check.
			Phone = phone;
		}

		/// <summary>
		/// Идентификатор клиента.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public Guid? Id { get; set; }

		/// <summary>
		/// Имя гостя
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		[StringLength(60)]
		public string Name { get; }

		/// <summary>
		/// Фамилия гостя.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		[StringLength(60)]
		public string Surname { get; }

		/// <summary>
		/// Комментарии.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		[StringLength(60)]
		public string Comment { get; }

		/// <summary>
		/// Дата рождения гостя.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public DateTime? Birthdate { get; }

		/// <summary>
		/// Email гостя.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public string Email { get; }

		/// <summary>
		/// Отправлять ли гостю уведомления об изменении статуса заказа в виде СМС-сообщений.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public bool? ShouldReceiveOrderStatusNotifications { get; }

		/// <summary>
		/// Optional on the wire, even though the constructor always receives a gender value.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public Gender Gender { get; }

		/// <summary>
		/// Unlike Name, Surname and Comment, Phone carries no StringLength limit.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public string Phone { get; }
	}
}

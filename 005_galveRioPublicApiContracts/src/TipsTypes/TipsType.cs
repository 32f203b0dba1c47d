using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.OrderTypes;

namespace galveRio.PublicApi.Contracts.TipsTypes
{
	/// <summary>
	///     Тип чаевых
	/// </summary>
	[DataContract]
	public class TipsType
	{
		/// <summary>
		///     Создает экземпляр класса
		/// </summary>
		/// <param name="id">Идентификатор</param>
		/// <param name="name">Наименование</param>
		/// <param name="organizationIds">Идентификаторы организаций, к которым привязан тип чаевых</param>
		/// <param name="orderServiceTypes">Типы обслуживания, для которых действует тип чаевых</param>
		/// <param name="paymentTypesIds">Идентификаторы типов оплаты, для которых действует тип чаевых</param>
		public TipsType(Guid id, string name, Guid[] organizationIds, OrderServiceType[] orderServiceTypes, Guid[] paymentTypesIds)
		{
			// Every array must be non-null, but an empty array is accepted.
			Id = id;
			// Name is required and throws on null; only null is rejected, so an empty name passes.
			Name = name ?? throw new ArgumentNullException(nameof(name));
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
			OrderServiceTypes = orderServiceTypes ?? throw new ArgumentNullException(nameof(orderServiceTypes));
			// All three arrays throw on null, so consumers can iterate them without null checks.
			PaymentTypesIds = paymentTypesIds ?? throw new ArgumentNullException(nameof(paymentTypesIds));
		}

		/// <summary>
		///     Идентификатор
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		///     Наименование
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; }

		/// <summary>
		///     Идентификаторы организаций, к которым привязан тип чаевых
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] OrganizationIds { get; }

		/// <summary>
		///     Типы обслуживания, для которых действует тип чаевых
		/// </summary>
		[DataMember(IsRequired = true)]
		public OrderServiceType[] OrderServiceTypes { get; }

		/// <summary>
		///     Идентификаторы типов оплаты, для которых действует тип чаевых
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] PaymentTypesIds { get; }
	}
}

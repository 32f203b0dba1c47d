using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Точка доставки
	/// </summary>
	[DataContract]
	public class DeliveryPoint
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="DeliveryPoint"/>
		/// <para>Coordinates или Address или ExternalCartographyId обязателен</para>
		/// </summary>
		/// <exception cref="ArgumentNullException">если не переданы ни Coordinates, ни Address, ни ExternalCartographyId</exception>
		[SuppressMessage("ReSharper", "IdentifierTypo")]
		public DeliveryPoint([CanBeNull] Coordinates coordinates, [CanBeNull] Address address,
			[CanBeNull] string externalCartographyId, string comment)
		{
			// Only the all-null case is rejected: any one of the three is enough, and an empty
			// string for the external id counts as given.
			if ((address == null) && (coordinates == null) && (externalCartographyId == null))
			{
				// The exception names coordinates although all three were missing, because no
				// single parameter is at fault.
				throw new ArgumentNullException(nameof(coordinates), "Coordinates or Address or ExternalCartographyId is reuired.");
			}

			Coordinates = coordinates;
			Address = address;
			ExternalCartographyId = externalCartographyId;
			// Comment is optional and may be null even though it carries no CanBeNull annotation
			// on the parameter.
			Comment = comment;
		}

		/// <summary>
		/// Координаты
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public Coordinates Coordinates { get; }

		/// <summary>
		/// Адрес
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public Address Address { get; }

		/// <summary>
		/// Внешний идентификатор карты (улица по внешнему идентификатору)
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public string ExternalCartographyId { get; }

		/// <summary>
		/// Комментарий
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public string Comment { get; }
	}
}

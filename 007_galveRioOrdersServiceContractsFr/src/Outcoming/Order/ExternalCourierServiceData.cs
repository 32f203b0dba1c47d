using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Информация о курьерском сервисе
	/// </summary>
	[DataContract]
	public sealed class ExternalCourierServiceData
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="service">Сервис доставки</param>
		/// <param name="courier">Курьер</param>
		public ExternalCourierServiceData(ExternalCourierService service, ExternalCourier courier)
		{
			// The service is mandatory, while the courier may be null even though Courier is
			// marked IsRequired, so a required member can still serialize as null.
			Service = service ?? throw new ArgumentNullException(nameof(service));
			Courier = courier;
		}

		/// <summary>
		///     Информация о службе курьерской доставки
		/// </summary>
		[DataMember(IsRequired = true)]
		public ExternalCourierService Service { get; }

		/// <summary>
		///     Информация о сотруднике, назначенном службой курьерской доставки
		/// </summary>
		[DataMember(IsRequired = true)]
		public ExternalCourier Courier { get; }
	}
}

using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Orders.Common;

namespace galveRio.PublicApi.Contracts.TableOrders.Request
{
	/// <summary>
	///     Настройки создания заказов
	/// </summary>
	[DataContract]
	public class CreateTableOrderSettings : CreateOrderSettings
	{
		/// <summary>
		///     Создает экземпляр класса
		/// </summary>
		/// <param name="transportToFrontTimeout">Ограничение по времени регистрации заказа (с)</param>
		/// <param name="checkStopList">Будет ли проведена проверка стоп-листов</param>
		/// <param name="servicePrint">Будет ли напечатан данный заказ на производстве и в зоне выдачи, если в них ранее уже приходил заказ</param>
		public CreateTableOrderSettings(
			int? transportToFrontTimeout,
			bool checkStopList,
			bool? servicePrint) : base(transportToFrontTimeout, checkStopList)
		{
			// Timeout and stop-list check go to the base settings; only the service print flag is
			// added, and null keeps the default.
			ServicePrint = servicePrint;
		}

		/// <summary>
		///     Будет ли напечатан данный заказ на производстве и в зоне выдачи, если в них ранее уже приходил заказ
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool? ServicePrint { get; }
	}
}

using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.TableOrders.Request
{
	/// <summary>
	///     Настройки создания заказов
	/// </summary>
	[DataContract]
	public class AddTableOrderItemsSettings
	{
		/// <summary>
		///     Создает экземпляр класса
		/// </summary>
		/// <param name="servicePrint">Будет ли напечатан данный заказ на производстве и в зоне выдачи, если в них ранее уже приходил заказ</param>
		public AddTableOrderItemsSettings(bool? servicePrint)
		{
			// Null leaves service printing to the server default, true forces a reprint and false
			// suppresses it.
			ServicePrint = servicePrint;
		}

		/// <summary>
		///     Будет ли напечатан данный заказ на производстве и в зоне выдачи, если в них ранее уже приходил заказ
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool? ServicePrint { get; }
	}
}

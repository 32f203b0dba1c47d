namespace galveRio.PublicApi.Contracts.Internal.TransferData
{
	/// <summary>
	/// Тип безопасного хранилища с данными для отправки
	/// </summary>
	public enum TransferDbType
	{
		/// <summary>
		/// Данные для фронта УОЦ
		/// </summary>
		Uoc = 0,

		/// <summary>
		/// Словарные данные
		/// </summary>
		Dictionaries = 1,

		/// <summary>
		/// Данные по адресам курьеров доставки
		/// </summary>
		Geolocation = 2,

		/// <summary>
		/// Данные синхронизации
		/// </summary>
		Sync = 3,

		/// <summary>
		/// Данные сотрудников
		/// </summary>
		Employees = 4,

		/// <summary>
		/// Данные по товарам меню
		/// </summary>
		Products = 5,

		/// <summary>
		/// Данные уведомлений кухни
		/// </summary>
		Notifications = 6,

		/// <summary>
		/// Данные по доставке/столам/резервам
		/// </summary>
		Orders = 7,

		/// <summary>
		/// Данные по картинкам
		/// </summary>
		Images = 8,
	}
}

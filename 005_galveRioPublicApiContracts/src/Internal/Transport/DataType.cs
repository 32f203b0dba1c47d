#pragma warning disable 1591

namespace galveRio.PublicApi.Contracts.Internal.Transport
{
	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Тип файла или папки для логов
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum DataType
	{
		/// <summary>
		/// Файлы конфигурации
		/// </summary>
		[EnumMember]
		FrontConfigs = 0,

		/// <summary>
		/// Файлы логов
		/// </summary>
		[EnumMember]
		FrontLogs = 1,

		/// <summary>
		/// Файлы хранилища
		/// </summary>
		[EnumMember]
		FrontEntities = 2,

		/// <summary>
		/// Файлы отчетов о транзакциях
		/// </summary>
		[EnumMember]
		FrontEventsAndTransactions = 3,

		/// <summary>
		/// Файлы плагинов
		/// </summary>
		[EnumMember]
		FrontPlugins = 4,

		/// <summary>
		/// Файлы синхронизации
		/// </summary>
		[EnumMember]
		FrontSynchronization = 5,

		/// <summary>
		/// Файлы логов бэкофиса
		/// </summary>
		[EnumMember]
		BackOfficeLogs = 6,

		/// <summary>
		/// Файлы конфигурации бэка
		/// </summary>
		[EnumMember]
		BackOfficeConfigs = 7,

		/// <summary>
		/// Файлы логов ресторана
		/// </summary>
		[EnumMember]
		RmsServerLogs = 8,

		/// <summary>
		/// Файлы логов сети в бэкофисе
		/// </summary>
		[EnumMember]
		ChainOfficeLogs = 9,

		/// <summary>
		/// Файлы конфигурации сети в бэкофисе
		/// </summary>
		[EnumMember]
		ChainOfficeConfigs = 10,

		/// <summary>
		/// Файлы логов сервера
		/// </summary>
		[EnumMember]
		ChainServerLogs = 11,
	}
}

using System;
using System.Runtime.Serialization;

namespace galveRio.CommandsService.Contracts.Front
{
	/// <summary>
	/// Unlike its neighbours this class has no DataContract attribute, so the DataMember attributes
	/// below only take effect if a serializer honours them without it.
	/// </summary>
	public class CollectTerminalGroupFullLogsRequest
	{
		public CollectTerminalGroupFullLogsRequest(DateTime fromDate, DateTime toDate, string[] dataCollectorsId,
			UploadingParameters uploadingParameters, int deleteAfterSeconds, LogsCollectType logsCollectionType, string[] collectPatterns)
		{
			FromDate = fromDate;
			ToDate = toDate;
			// Collector ids and upload settings must be present; an empty array is accepted, while
			// CollectPatterns may be null.
			DataCollectorsId = dataCollectorsId ?? throw new ArgumentNullException(nameof(dataCollectorsId));
			UploadingParameters = uploadingParameters ?? throw new ArgumentNullException(nameof(uploadingParameters));
			// Zero or negative seconds pass through unchecked; the value is optional on the wire.
			DeleteAfterSeconds = deleteAfterSeconds;
			LogsCollectionType = logsCollectionType;
			CollectPatterns = collectPatterns;
		}

		[DataMember(IsRequired = true)]
		public DateTime FromDate { get; }
		
		[DataMember(IsRequired = true)]
		public DateTime ToDate { get; }
		
		[DataMember(IsRequired = true)]
		public string[] DataCollectorsId { get; }
		
		/// <summary>
		/// Настройки загрузки собранных логов.
		/// </summary>
		[DataMember(IsRequired = true)]
		public UploadingParameters UploadingParameters { get; }

		/// <summary>
		/// Через какое время удалить файл, в секундах.
		/// </summary>
		[DataMember(IsRequired = false)]
		public int DeleteAfterSeconds { get; }

		/// <summary>
		/// Тип логов. Если не передан равено OldFormat.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public LogsCollectType LogsCollectionType { get; }
		
		/// <summary>
		/// Паттерны файлов для сбора. Пишется только при сборе NewFormatWithAllFiles.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string[] CollectPatterns { get; }
	}
}

using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Связка ключ значение
	/// </summary>
	[DataContract]
	public sealed class ExternalData
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="key">Key</param>
		/// <param name="value">Value</param>
		public ExternalData(string key, string value)
		{
			// Both key and value are checked for null; an empty string passes.
			Key = key ?? throw new ArgumentNullException(nameof(key));
			Value = value ?? throw new ArgumentNullException(nameof(value));
		}

		/// <summary>
		///     Key
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Key { get; }

		/// <summary>
		///     Value
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Value { get; }
	}
}

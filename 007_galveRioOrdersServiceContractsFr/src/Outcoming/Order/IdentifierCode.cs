using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Идентификационный код изделия
	/// </summary>
	[DataContract]
	public class IdentifierCode
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="value">Идентификационный код изделия</param>
		public IdentifierCode(string value)
		{
			// The code string is required and must not be null; its format is not checked.
			Value = value ?? throw new ArgumentNullException(nameof(value));
		}

		/// <summary>
		/// Идентификационный код изделия
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Value { get; }
	}
}

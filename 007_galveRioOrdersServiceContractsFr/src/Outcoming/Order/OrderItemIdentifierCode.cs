using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Идентификационный код изделия
	/// </summary>
	[DataContract]
	public class OrderItemIdentifierCode
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="id">Id позиции</param>
		/// <param name="code">Значение "Идентификационный код изделия"</param>
		/// <param name="flags">Флаги</param>
		public OrderItemIdentifierCode(Guid id, IdentifierCode code, string[] flags)
		{
			// Code and flags are both mandatory; an empty flags array is allowed, null is not.
			Id = id;
			Code = code ?? throw new ArgumentNullException(nameof(code));
			Flags = flags ?? throw new ArgumentNullException(nameof(flags));
		}

		/// <summary>
		///     Id позиции
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		/// Значение "Идентификационный код изделия"
		/// </summary>
		[DataMember(IsRequired = true)]
		public IdentifierCode Code { get; }

		/// <summary>
		/// Флаги
		/// </summary>
		[DataMember(IsRequired = true)]
		public string[] Flags { get; set; }
	}
}

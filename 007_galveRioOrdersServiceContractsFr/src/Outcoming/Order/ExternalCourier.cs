using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Информация о курьере, обслуживающим курьерским сервисом
	/// </summary>
	[DataContract]
	public sealed class ExternalCourier
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="phone">Phone</param>
		/// <param name="comment">Comment</param>
		public ExternalCourier(string name, string phone, string comment)
		{
			// Only the name is mandatory; phone and comment may be null and are marked optional in
			// the contract.
			Name = name ?? throw new ArgumentNullException(nameof(name));
			Phone = phone;
			Comment = comment;
		}

		/// <summary>
		///     Name
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; }

		/// <summary>
		///     Phone
		/// </summary>
		[DataMember(IsRequired = false)]
		public string Phone { get; }

		/// <summary>
		///     Comment
		/// </summary>
		[DataMember(IsRequired = false)]
		public string Comment { get; }
	}
}

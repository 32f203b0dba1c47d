using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Common
{
	/// <summary>
	/// Группа терминалов
	/// </summary>
	[DataContract]
	public sealed class TerminalGroup
	{
		/// <summary>
		/// Id группы терминалов
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		/// Имя группы терминалов
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; }

		/// <summary>
		/// Создаёт экземпляр класса <see cref="TerminalGroup"/>
		/// </summary>
		/// <param name="id">Id группы терминалов</param>
		/// <param name="name">Имя группы терминалов</param>
		public TerminalGroup(Guid id, string name)
		{
			// Unlike the order contracts, nothing is validated here: Name is required on the wire
			// but a null is still accepted.
			Id = id;
			Name = name;
		}
	}
}

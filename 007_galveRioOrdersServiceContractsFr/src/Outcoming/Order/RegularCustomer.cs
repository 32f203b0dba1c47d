using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	///     Клиент
	/// </summary>
	[DataContract]
	public sealed class RegularCustomer : Customer
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="name">Name</param>
		/// <param name="surname">Surname</param>
		/// <param name="comment">Comment</param>
		/// <param name="gender">Gender</param>
		/// <param name="inBlacklist">InBlacklist</param>
		/// <param name="blacklistReason">BlacklistReason</param>
		/// <param name="birthdate">Birthdate</param>
		public RegularCustomer(Guid id, string name, string surname, string comment, Gender gender,
			bool inBlacklist, string blacklistReason, DateTime? birthdate)
		{
			// Only the name is null-checked; the blacklist flag and reason are stored
			// independently, so a reason may arrive without the flag set.
			Id = id;
			Name = name ?? throw new ArgumentNullException(nameof(name));
			Surname = surname;
			Comment = comment;
			Gender = gender;
			InBlacklist = inBlacklist;
			BlacklistReason = blacklistReason;
			Birthdate = birthdate;
		}

		/// <summary>
		///     Id
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		///     Имя
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; }

		/// <summary>
		///     Фамилия
		/// </summary>
		[DataMember(IsRequired = false)]
		public string Surname { get; }

		/// <summary>
		///     Комментарий
		/// </summary>
		[DataMember(IsRequired = false)]
		public string Comment { get; }

		/// <summary>
		///     Gender
		/// </summary>
		[DataMember(IsRequired = false)]
		public Gender Gender { get; }

		/// <summary>
		///     Поставлен ли на карте в черный список
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool InBlacklist { get; }

		/// <summary>
		///     Причина по которой клиент попал в черный список
		/// </summary>
		[DataMember(IsRequired = false)]
		public string BlacklistReason { get; }

		/// <summary>
		///     День рождения
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? Birthdate { get; }
	}
}

using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Проблема
	/// </summary>
	[DataContract]
	public sealed class Problem
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="Problem"/>
		/// </summary>
		/// <param name="hasProblem">Есть ли проблема</param>
		/// <param name="description">Описание</param>
		public Problem(bool? hasProblem, [CanBeNull] string description)
		{
			// A missing HasProblem value is read as true, so a Problem built without an explicit
			// flag reports a problem.
			HasProblem = hasProblem ?? true;
			// Description may be null even when HasProblem is true.
			Description = description;
		}

		/// <summary>
		/// Есть ли проблема
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool HasProblem { get; }

		/// <summary>
		/// Описание
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public string Description { get; }
	}
}

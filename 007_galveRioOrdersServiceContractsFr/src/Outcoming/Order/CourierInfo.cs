/*
 * Immutable data-contract record of the employee assigned as courier, plus a flag that tells
 * whether that assignment was made manually.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	[DataContract]
	public class CourierInfo
	{

		public CourierInfo([NotNull] Employee courier, bool isCourierSelectedManually)
		{
            // A null courier throws ArgumentNullException, so the required Courier member is set
            // on every instance built through this constructor.
            Courier = courier ?? throw new ArgumentNullException(nameof(courier));
            IsCourierSelectedManually = isCourierSelectedManually;
		}

		/// <summary>
		/// Сотрудник
		/// </summary>
		[DataMember(IsRequired = true)]
        [NotNull]
        public Employee Courier { get; }

		/// <summary>
		/// Выбран вручную
		/// </summary>
		[DataMember(IsRequired = true)]
        public bool IsCourierSelectedManually { get; }
	}
}

/*
 * Pairs the courier assigned to an order, which must not be null, with a flag that records whether
 * that courier was chosen manually.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	/// <remarks>
	/// Назначен тип данных, чтобы не обфусцировался код.
	/// </remarks>
	[DataContract]
	public class CourierInfo
	{
		public CourierInfo(Employee courier, bool isCourierSelectedManually)
		{
			Courier = courier ?? throw new ArgumentNullException(nameof(courier));
			IsCourierSelectedManually = isCourierSelectedManually;
		}

		[DataMember(IsRequired = true)]
		public Employee Courier { get; }

		[DataMember(IsRequired = true)]
		public bool IsCourierSelectedManually { get; }
	}
}

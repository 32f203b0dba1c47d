/*
 * Describes a delivery order in full: status, contact, sum, address, customer, problem, terminal,
 * route position, order lines, payments and location. FullSyncMobileResponse sends these as
 * FullDescOrders, while UpdateDeliveryOrder carries the smaller part that changes. The constructor
 * copies all sixteen arguments into get-only properties without checks.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	[DataContract]
	public class DeliveryOrder
	{
		public DeliveryOrder(Guid deliveryId, MobileDeliveryStatus deliveryStatus, string phoneNumber, string comment, decimal orderSum, Address address,
			string deliveryDate, string deliveryNumber, Customer customer, int revision, DeliveryProblem problem, Terminal deliveryTerminal,
			int? indexInCourierRoute, OrderItem[] items, PaymentItem[] paymentItems, CoordinatesInfo orderLocationInfo)
		{
			DeliveryId = deliveryId;
			DeliveryStatus = deliveryStatus;
			PhoneNumber = phoneNumber;
			Comment = comment;
			OrderSum = orderSum;
			Address = address;
			DeliveryDate = deliveryDate;
			DeliveryNumber = deliveryNumber;
			Customer = customer;
			Revision = revision;
			Problem = problem;
			DeliveryTerminal = deliveryTerminal;
			IndexInCourierRoute = indexInCourierRoute;
			Items = items;
			PaymentItems = paymentItems;
			OrderLocationInfo = orderLocationInfo;
		}

		/// <summary>
		/// Only DeliveryId and DeliveryStatus are required. Every other member, including the
		/// arrays and nested objects, may be null.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid DeliveryId { get; }

		[DataMember(IsRequired = true)]
		public MobileDeliveryStatus DeliveryStatus { get; }

		[DataMember(IsRequired = false)]
		public string PhoneNumber { get; }

		[DataMember(IsRequired = false)]
		public string Comment { get; }

		/// <summary>
		/// OrderSum and Revision are non-nullable, so this type cannot mark them absent.
		/// IndexInCourierRoute, by contrast, is int? here but int in UpdateDeliveryOrder.
		/// </summary>
		[DataMember(IsRequired = false)]
		public decimal OrderSum { get; }

		[DataMember(IsRequired = false)]
		public Address Address { get; }

		[DataMember(IsRequired = false)]
		public string DeliveryDate { get; }

		[DataMember(IsRequired = false)]
		public string DeliveryNumber { get; }

		/// <summary>
		/// The property is typed as the abstract Customer, so its value is an instance of a
		/// subclass such as RegularCustomer.
		/// </summary>
		[DataMember(IsRequired = false)]
		public Customer Customer { get; }

		[DataMember(IsRequired = false)]
		public int Revision { get; }

		[DataMember(IsRequired = false)]
		public DeliveryProblem Problem { get; }

		[DataMember(IsRequired = false)]
		public Terminal DeliveryTerminal { get; }

		[DataMember(IsRequired = false)]
		public int? IndexInCourierRoute { get; }

		[DataMember(IsRequired = false)]
		public OrderItem[] Items { get; }

		[DataMember(IsRequired = false)]
		public PaymentItem[] PaymentItems { get; }

		[DataMember(IsRequired = false)]
		public CoordinatesInfo OrderLocationInfo { get; }
	}
}

/*
 * Describes a payment type by an optional Guid and name plus a deletion flag. No member is
 * required, and the constructor checks none.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	[DataContract]
	public class PaymentType
	{
		public PaymentType(Guid? id, string name, bool isDeleted)
		{
			Name = name;
			Id = id;
			IsDeleted = isDeleted;
		}

		[DataMember(IsRequired = false)]
		public Guid? Id { get; }

		[DataMember(IsRequired = false)]
		public string Name { get; }

		[DataMember(IsRequired = false)]
		public bool IsDeleted { get; }
	}
}

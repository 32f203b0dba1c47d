/*
 * A known delivery customer, with an optional Guid, name, surname, phone, culture name, middle
 * name and gender.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	[DataContract]
	public class RegularCustomer : Customer
	{
		/// <summary>
		/// Only Name is marked required, yet the constructor checks no argument. The base Customer
		/// constructor takes no arguments, so every value lives in this subclass.
		/// </summary>
		public RegularCustomer(Guid? id, string name, string surName, string phone, string cultureName, string middleName, Gender gender)
		{
			Id = id;
			Name = name;
			SurName = surName;
			Phone = phone;
			CultureName = cultureName;
			MiddleName = middleName;
			Gender = gender;
		}

		[DataMember(IsRequired = false)]
		public Guid? Id { get; }

		[DataMember(IsRequired = true)]
		public string Name { get; }

		[DataMember(IsRequired = false)]
		public string SurName { get; }

		[DataMember(IsRequired = false)]
		public string Phone { get; }

		[DataMember(IsRequired = false)]
		public string CultureName { get; }

		[DataMember(IsRequired = false)]
		public string MiddleName { get; }

		[DataMember(IsRequired = false)]
		public Gender Gender { get; }
	}
}

/*
 * Holds an employee's Guid, display name, name parts and code, which LicenceUsageResponse lists as
 * licence users.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	[DataContract]
	public class EmployeeName
	{
		public EmployeeName(Guid id, string displayName, string firstName, string middleName, string lastName, string code)
		{
			Id = id;
			// Only displayName is checked for null, even though its DataMember is optional. The
			// name parts and the code may be null.
			DisplayName = displayName ?? throw new ArgumentNullException(nameof(displayName));
			FirstName = firstName;
			MiddleName = middleName;
			LastName = lastName;
			Code = code;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = false)]
		public string DisplayName { get; }

		[DataMember(IsRequired = false)]
		public string FirstName { get; }

		[DataMember(IsRequired = false)]
		public string MiddleName { get; }

		[DataMember(IsRequired = false)]
		public string LastName { get; }

		[DataMember(IsRequired = false)]
		public string Code { get; }
	}
}

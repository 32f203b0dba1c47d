/*
 * Returns the identity of an authenticated user: its Guid, code, name parts, role codes, card
 * number, three role flags and several department codes. The constructor copies each argument into
 * a get-only property and rejects only a null code or name.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	[DataContract]
	public class AuthenticateRmsUserResponse
	{
		/// <summary>
		/// Every property is marked IsRequired, yet the constructor stores the name parts, the main
		/// role code, the card number, the preferred department code and all three arrays even when
		/// they are null.
		/// </summary>
		public AuthenticateRmsUserResponse(Guid id, string code, string name, string firstName, string lastName, string middleName, string mainRoleCode, string[] roleCodes, string cardNumber, bool supplier, bool employee, bool client, string preferredDepartmentCode, string[] departmentCodes, string[] responsibilityDepartmentCodes)
		{
			Id = id;
			Code = code ?? throw new ArgumentNullException(nameof(code));
			CardNumber = cardNumber;
			Name = name ?? throw new ArgumentNullException(nameof(name));
			FirstName = firstName;
			LastName = lastName;
			MiddleName = middleName;
			MainRoleCode = mainRoleCode;
			// The arrays are stored as given, not copied, so a caller that keeps the same array
			// and changes it later also changes what this response holds.
			RoleCodes = roleCodes;
			Supplier = supplier;
			Employee = employee;
			Client = client;
			PreferredDepartmentCode = preferredDepartmentCode;
			DepartmentCodes = departmentCodes;
			ResponsibilityDepartmentCodes = responsibilityDepartmentCodes;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = true)]
		public string Code { get; }

		[DataMember(IsRequired = true)]
		public string Name { get; }

		[DataMember(IsRequired = true)]
		public string FirstName { get; }

		[DataMember(IsRequired = true)]
		public string LastName { get; }

		[DataMember(IsRequired = true)]
		public string MiddleName { get; }

		[DataMember(IsRequired = true)]
		public string MainRoleCode { get; }

		[DataMember(IsRequired = true)]
		public string[] RoleCodes { get; }

		[DataMember(IsRequired = true)]
		public string CardNumber { get; }

		[DataMember(IsRequired = true)]
		public bool Supplier { get; }

		[DataMember(IsRequired = true)]
		public bool Employee { get; }

		[DataMember(IsRequired = true)]
		public bool Client { get; }

		[DataMember(IsRequired = true)]
		public string PreferredDepartmentCode { get; }

		[DataMember(IsRequired = true)]
		public string[] DepartmentCodes { get; }

		[DataMember(IsRequired = true)]
		public string[] ResponsibilityDepartmentCodes { get; }
	}
}

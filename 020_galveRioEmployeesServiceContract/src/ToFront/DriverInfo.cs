/*
 * Optional driver and car details. No value is checked, and each null is left out, so a DriverInfo
 * built from four nulls serializes as an empty object.
 */
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
	[DataContract]
	public class DriverInfo
	{
		public DriverInfo(string name, string phone, string carModel, string carNumber)
		{
			Name = name;
			Phone = phone;
			CarModel = carModel;
			CarNumber = carNumber;
		}

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string Name { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string Phone { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string CarModel { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string CarNumber { get; }
    }
}

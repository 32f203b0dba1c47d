/*
 * Serializable employee record of an id and a name; construction rejects a null name, but the
 * public setters accept any value afterwards.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front
{
	[DataContract]
	public sealed class Employee
	{
		public Employee(Guid id, string name)
		{
			Id = id;
			Name = name ?? throw new ArgumentNullException(nameof(name));
		}
		
		[DataMember(IsRequired = true)]
		public Guid Id { get; set; }
		
		[DataMember(IsRequired = true)]
		public string Name { get; set; }
	}
}

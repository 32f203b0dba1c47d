/*
 * Terminal group id and name, with a null name rejected and private setters.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front
{
	[DataContract]
	public sealed class TerminalGroup
	{
		public TerminalGroup(Guid id, string name)
		{
			Id = id;
			Name = name ?? throw new ArgumentNullException(nameof(name));
		}

		/// <summary>
		/// These members are written under the lowercase names id and name.
		/// </summary>
		[DataMember(Name = "id", IsRequired = true)]
		public Guid Id { get; private set; }

		[DataMember(Name = "name", IsRequired = true)]
		public string Name { get; private set; }
	}
}

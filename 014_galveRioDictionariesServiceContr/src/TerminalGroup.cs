/*
 * Serializable terminal group identified by a Guid and a name; both members are required and set
 * once in the constructor.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front
{
	[DataContract]
	public class TerminalGroup
	{
		public TerminalGroup (Guid id, string name)
		{
			Id = id;
			// Null throws ArgumentNullException, but an empty name is accepted.
			Name = name ?? throw new ArgumentNullException (nameof (name));
		}

		[DataMember (IsRequired = true)]
		public Guid Id { get; }

		[DataMember (IsRequired = true)]
		public string Name { get; }
	}
}

using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Terminals
{
	/// <summary>
	/// Liveness of one terminal group, paired with its organization so results covering several
	/// organizations can be told apart.
	/// </summary>
	[DataContract]
	public class TerminalGroupAliveInfo
	{
		public TerminalGroupAliveInfo(bool isAlive, Guid terminalGroupId, Guid organizationId)
		{
			IsAlive = isAlive;
			TerminalGroupId = terminalGroupId;
			OrganizationId = organizationId;
		}

		/// <summary>
		///     Returns whether terminal group is alive or not
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool IsAlive { get; }

		/// <summary>
		///     Terminal group identifiers
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid TerminalGroupId { get; }

		/// <summary>
		///     Organization identifiers
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }
	}
}

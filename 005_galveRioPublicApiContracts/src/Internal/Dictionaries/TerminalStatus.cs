/*
 * Read-only data contract for the state of one terminal: its ids and version, the terminal group
 * id, computer name, last activity, import-error and online flags, and an update time.
 */
namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	using System;
	using System.Runtime.Serialization;


	[DataContract]
	public class TerminalStatus
	{
		public TerminalStatus(
			Guid id,
			Guid terminalId,
			string terminalVersion,
			Guid terminalGroupId,
			string computerName,
			DateTime? lastActivityDate,
			bool hasImportError,
			bool online,
			DateTime updatedAt)
		{
			Id = id;
			TerminalId = terminalId;
			TerminalVersion = terminalVersion;
			TerminalGroupId = terminalGroupId;
			// ComputerName is the only argument checked for null. TerminalVersion may be null and
			// is optional for serialization.
			ComputerName = computerName ?? throw new ArgumentNullException(nameof(computerName));
			LastActivityDate = lastActivityDate;
			HasImportError = hasImportError;
			Online = online;
			UpdatedAt = updatedAt;
		}

		
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = true)]
		public Guid TerminalId { get; }

		[DataMember(IsRequired = false)]
		public string TerminalVersion { get; }

		[DataMember(IsRequired = true)]
		public Guid TerminalGroupId { get; }

		[DataMember(IsRequired = true)]
		public string ComputerName { get; }

		/// <summary>
		/// Nullable, unlike UpdatedAt, which is a value type and always carries a value.
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? LastActivityDate { get; }

		[DataMember(IsRequired = true)]
		public bool HasImportError { get; }

		[DataMember(IsRequired = true)]
		public bool Online { get; }

		[DataMember(IsRequired = true)]
		public DateTime UpdatedAt { get; }
	}
}

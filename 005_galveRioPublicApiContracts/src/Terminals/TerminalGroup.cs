using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Terminals
{
	/// <summary>
	///     Terminal group info
	/// </summary>
	[DataContract]
	public class TerminalGroup
	{
		/// <summary>
		/// Name is the only reference argument that throws on null; address and external data may
		/// be null.
		/// </summary>
		public TerminalGroup(Guid id, Guid organizationId, string name, string address, TimeSpan timeZone,
			ExternalData[] externalData)
		{
			Id = id;
			OrganizationId = organizationId;
			Name = name ?? throw new ArgumentNullException(nameof(name));
			// Address is obsolete and kept only for the wire contract, so callers should not rely
			// on its value.
			Address = address;
			TimeZone = timeZone;
			// A null array is left out of the output because EmitDefaultValue is false.
			ExternalData = externalData;
		}

		/// <summary>
		///     Terminal group identifier
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		///     Organization identifier
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		/// <summary>
		///     Terminal group name
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; }

		/// <summary>
		///     Collection item must be empty
		/// </summary>
		[Obsolete("Not used. Always is empty.")]
		[DataMember(IsRequired = true)]
		public string Address { get; }

		/// <summary>
		///     Terminal group time zone
		/// </summary>
		[DataMember(IsRequired = true)]
		public TimeSpan TimeZone { get; }

		/// <summary>
		///     Transport data associated with a key. Can be set by <see cref="UpdateTerminalSettingsRequest.SetExternalData" />
		///     method.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public ExternalData[] ExternalData { get; }
	}
}

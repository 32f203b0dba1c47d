/*
 * Request recording the latest version of an external system of a given type: its own version
 * string, the base component version and the URI of its update package. All three strings throw
 * ArgumentNullException when null, but empty strings pass. The type is stored as given.
 */
namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	using System;
	using System.Runtime.Serialization;

	using galveRio.Common.Contracts;


	[DataContract]
	public class SetExternalSystemLastVersionRequest
	{
		public SetExternalSystemLastVersionRequest(
			ExternalSystemType appType,
			string externalSystemVersion,
			string baseComponentVersion,
			string updatePackageUri)
		{
			AppType = appType;
			ExternalSystemVersion = externalSystemVersion ?? throw new ArgumentNullException(nameof(externalSystemVersion));
			BaseComponentVersion = baseComponentVersion ?? throw new ArgumentNullException(nameof(baseComponentVersion));
			UpdatePackageUri = updatePackageUri ?? throw new ArgumentNullException(nameof(updatePackageUri));
		}


		[DataMember(IsRequired = true)]
		public ExternalSystemType AppType { get; }


		[DataMember(IsRequired = true)]
		public string ExternalSystemVersion { get; }


		[DataMember(IsRequired = true)]
		public string BaseComponentVersion { get; }


		[DataMember(IsRequired = true)]
		public string UpdatePackageUri { get; }
	}
}

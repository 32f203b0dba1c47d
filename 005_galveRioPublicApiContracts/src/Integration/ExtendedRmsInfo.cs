/*
 * Extends RmsInfo with a transport flag, service-print options and a terminal group count;
 * GetOrganizationsByRmsOrChainIdResponse returns arrays of it.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Internal.Dictionaries;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class ExtendedRmsInfo : RmsInfo
	{
		/// <summary>
		/// Forwards the first nine arguments to RmsInfo in the same order, so name is null-checked
		/// there; the last three are stored here without checks.
		/// </summary>
		public ExtendedRmsInfo(Guid id, string name, ApiLoginWebHookSettings webHookSettings, string rating, string crmId, DateTime? lastConnectToUoc, bool connectedToCard, bool isCloud, bool hasRestApiLicense, bool isTransportEnabled, AutoServicePrintOptions servicePrintOptions, long terminalGroupsCount)
			: base(id, name, webHookSettings, rating, crmId, lastConnectToUoc, connectedToCard, isCloud, hasRestApiLicense)
		{
			IsTransportEnabled = isTransportEnabled;
			ServicePrintOptions = servicePrintOptions;
			TerminalGroupsCount = terminalGroupsCount;
		}

		/// <summary>
		/// IsTransportEnabled is optional in the contract, while ServicePrintOptions and
		/// TerminalGroupsCount are required.
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool IsTransportEnabled { get; }

		[DataMember(IsRequired = true)]
		public AutoServicePrintOptions ServicePrintOptions { get; }

		[DataMember(IsRequired = true)]
		public long TerminalGroupsCount { get; }
	}
}

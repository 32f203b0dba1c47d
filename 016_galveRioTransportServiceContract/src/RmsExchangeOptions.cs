/*
 * Bit flags; RmqInRmqOut is zero, so it means no flag is set.
 */
using System;

namespace galveRio.TransportService.Contracts
{
	[Flags]
	public enum RmsExchangeOptions
	{
		RmqInRmqOut = 0,
		RmqInHttpOut = 1 << 0,
		HttpNotifyEntityChanged = 1 << 1
	}
}

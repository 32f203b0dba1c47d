/*
 * Bit flags that can be combined with |. Bit 3 (value 8) is unassigned, and None is zero.
 */
using System;

namespace galveRio.TransportService.Contracts
{
	[Flags]
	public enum FrontExchangeOptions
	{
		None = 0,
		HttpFromFront = 1 << 0,
		HttpNotifyEntityChanged = 1 << 1,
		WebSocket = 1 << 2,
		RmqMultipleQueues = 1 << 4,
		SkipExternalOrders = 1 << 5,
		ForceReconnect = 1 << 6,
		CountSentMessages = 1 << 7
	}
}

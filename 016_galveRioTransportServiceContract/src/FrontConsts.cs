/*
 * Maps each front queue kind to its name suffix; Old maps to an empty string, so it adds no
 * suffix.
 */
using System.Collections.Generic;

namespace galveRio.TransportService.Contracts
{
	public static class FrontConsts
	{
		public static readonly IDictionary<FrontQueue, string> QueueSuffixes = new Dictionary<FrontQueue, string>
		{
			{FrontQueue.Old, ""},
			{FrontQueue.Main, "main"},
			{FrontQueue.Dictionaries, "dictionaries"},
			{FrontQueue.Alive, "alive"},
			{FrontQueue.Create, "create"}
		};
	}
}

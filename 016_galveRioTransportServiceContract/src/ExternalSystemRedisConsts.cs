/*
 * Builds Redis key names per external system. For example, type "pos" and id "7" give
 * "Queue:pos:7", and revision 3 gives "QueueItem:pos:7:3".
 */
namespace galveRio.TransportService.Contracts
{
	public static class ExternalSystemRedisConsts
	{
		public static string GetQueueName(string externalSystemType, string externalSystemId)
		{
			return $"Queue:{externalSystemType}:{externalSystemId}";
		}

		public static string GetQueueItemName(string externalSystemType, string externalSystemId, long revision)
		{
			return $"QueueItem:{externalSystemType}:{externalSystemId}:{revision}";
		}

		/// <summary>
		/// The revision key depends only on the type, so all ids of one type share it.
		/// </summary>
		public static string GetQueueRevisionName(string externalSystemType) => $"QueueRevision:{externalSystemType}";
	}
}

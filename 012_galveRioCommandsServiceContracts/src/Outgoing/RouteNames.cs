/*
 * Route names for outgoing command messages, each a path under Commands/.
 */
namespace galveRio.CommandsService.Contracts.Front.Outgoing
{
	public class RouteNames
	{
		public const string ChangeCommandStatus = @"Commands/ChangeCommandStatus";

		/// <summary>
		/// These are const values, so a changed value takes effect only after rebuilding every
		/// assembly that uses them.
		/// </summary>
		public const string CreateDeliveryCommandStatus = @"Commands/CreateDeliveryCommandStatus";

		public const string CollectTerminalGroupFullLogs = @"Commands/CollectTerminalGroupFullLogs";
		
		// Публикуется при сборе логов GrabApplicationLogs с параметром Collect
		public const string CollectedTerminalGroupFullLogs = @"Commands/CollectedTerminalGroupFullLogs";
	}
}

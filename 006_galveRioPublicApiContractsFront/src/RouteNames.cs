/*
 * Route path constant, so callers share one string value.
 */
namespace galveRio.PublicApi.Contracts.Front
{
	public class RouteNames
	{
		public const string GetData = "Internal/GetTerminalGroupData";
	}
}

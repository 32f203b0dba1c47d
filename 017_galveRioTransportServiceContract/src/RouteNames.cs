/*
 * Defines the route string for getting terminal settings as a compile-time constant.
 */
namespace galveRio.TransportService.Contracts.FrontPlugin
{
	public class RouteNames
	{
		public const string GetTerminalSettings = "DigitalSignage/GetTerminalSettings";
	}
}

/*
 * Holds the route path constant for the send-entity-updates request.
 */
namespace galveRio.DictionariesService.Contracts.Front.Incoming
{
	public class RouteNames
	{
		public const string SendEntityUpdates = "Dictionaries/SendEntityUpdates";
	}
}

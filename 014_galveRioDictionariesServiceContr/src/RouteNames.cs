/*
 * Route strings for the three front-facing dictionary operations, each under the Dictionaries
 * prefix.
 */
namespace galveRio.DictionariesService.Contracts.Front
{
	public class RouteNames
	{
		public const string UpdateTables = "Dictionaries/UpdateTables";
		public const string UpdateSectionSchemas = "Dictionaries/UpdateSectionSchemas";
		public const string NotifyEntityChanged = "Dictionaries/NotifyEntityChanged";
	}
}

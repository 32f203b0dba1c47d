/*
 * Route strings for the plugin endpoints: three under the PluginsEmployees prefix, one of them
 * obsolete, and two delivery operations under PluginsOneSyncEcs. Being const, their values are
 * compiled into each caller.
 */
using System;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    public class RouteNames
    {
        [Obsolete("TRN-1215")]
        public const string GetEcsSettings = "PluginsEmployees/GetEcsSettings";

        public const string GetEcsList = "PluginsEmployees/GetEcsList";

        public const string GetEcsDeliveryOptions = "PluginsEmployees/GetEcsDeliveryOptions";

        public const string CreateDelivery = "PluginsOneSyncEcs/CreateDelivery";

        public const string CancelDelivery = "PluginsOneSyncEcs/CancelDelivery";
    }
}

using System.Collections.Generic;
using System.Linq;

namespace galveRio.TransportService.Contracts
{
	public static class Utils
	{
		/// <summary>
		/// A listed controller alone decides; otherwise a listed route decides, and if neither is
		/// listed the call is allowed. E.g. with {"orders": [3]}, "orders" from module 5 is
		/// refused.
		/// </summary>
		public static bool IsRouteAllowed(
			this IDictionary<string, int[]> allowedModules,
			string requestController,
			string requestRoute,
			int callerPluginModuleId)
		{
			if (allowedModules.TryGetValue(requestController, out var modules))
			{
				return modules.Any(module => module == callerPluginModuleId);
			}

			// Если в модуле не задан контроллер, задаем ему возможность НЕ быть в регламенте, если он зашел с именем роута и в регламенте ему доступно
			return !allowedModules.TryGetValue(requestRoute, out modules) ||
				modules.Any(module => module == callerPluginModuleId);
		}
	}
}

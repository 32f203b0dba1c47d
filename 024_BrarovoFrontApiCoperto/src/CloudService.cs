/*
 * Exposes one cloud operation that hands a received settings contract straight to
 * WebConfigService.UpdateConfig.
 */
using Brarovo.Front.Api.galveRio.Client;

namespace Brarovo.Front.Api.Coperto
{
    public sealed class CloudService
    {
        [CloudOperation]
        public void SaveSettings(ConfigContract configContract)
        {
            WebConfigService.UpdateConfig(configContract);
        }
    }
}

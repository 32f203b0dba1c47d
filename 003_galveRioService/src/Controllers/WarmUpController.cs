using Microsoft.AspNetCore.Mvc;

namespace galveRio.Service.Controllers
{
    /// <summary>
    /// Для проверки работоспособности сервиса
    /// </summary>
    public class WarmUpController: ControllerBase
    {
        /// <summary>
        /// An empty body with success status is enough to show the service is up and routing.
        /// </summary>
        [HttpGet]
        public void Get()
        {
        }
    }
}

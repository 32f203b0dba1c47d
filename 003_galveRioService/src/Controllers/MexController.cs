/*
 * Lists the public API routes as sorted "/api/{controller}/{action}" strings, built from every
 * action descriptor that MVC has registered and leaving out this controller's own actions.
 */
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Infrastructure;

namespace galveRio.Service.Controllers
{
    /// <summary>
    /// Retrieves information about public API
    /// </summary>
    public class MexController : ControllerBase
    {
        private readonly IActionDescriptorCollectionProvider provider;


        public MexController(IActionDescriptorCollectionProvider provider)
        {
            this.provider = provider;
        }


        [HttpGet]
        public string[] Get()
        {
            // The exclusion appends "Controller" to each route's controller value and compares
            // that with this type's name, so the "Mex" routes drop out.
            return provider
                .ActionDescriptors
                .Items
                .Where(x => x.RouteValues["controller"] + "Controller" != GetType().Name)
                .Select(x => $"/api/{x.RouteValues["controller"]}/{x.RouteValues["action"]}")
                .OrderBy(x => x)
                .ToArray();
        }
    }
}

/*
 * Holds the route string for saving rides, which the front consumer settings list.
 */
namespace galveRio.EmployeesService.Contracts.Front.FromFront
{
    public class RouteNames
    {
        public const string SaveRides = "Rides/SaveRides";
    }
}

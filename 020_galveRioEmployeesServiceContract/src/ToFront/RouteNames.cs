/*
 * Route strings for ride updates and for opening and closing personal sessions; none of them
 * appear in the front consumer's route list.
 */
namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
    public class RouteNames
    {
        public const string UpdateRides = "Rides/UpdateRides";
        
        public const string OpenPersonalSession = "Employees/OpenPersonalSession";
        
        public const string ClosePersonalSession = "Employees/ClosePersonalSession";
    }
}

/*
 * Holds the employee session update route, which the front consumer settings list.
 */
namespace galveRio.EmployeesService.Contracts.Front
{
    public class RouteNames
    {
        public const string UpdateEmployeeSession = "Employees/UpdateEmployeeSession";
    }
}

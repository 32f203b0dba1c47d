/*
 * Service contract that takes one employee session update request and returns nothing.
 */
namespace galveRio.EmployeesService.Contracts.Front.Services
{
    public interface IEmployeesService
    {
        void SaveOrUpdateEmployeeSession(EmployeeSessionUpdateRequest session);
    }
}

/*
 * Enums for courier call timing and service system mode.
 */
namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    public enum CourierCallMode
    {
        Asap,
        Delay
    }

    public enum EcsMode
    {
        New = 0,
        Legacy = 1,
    }
}

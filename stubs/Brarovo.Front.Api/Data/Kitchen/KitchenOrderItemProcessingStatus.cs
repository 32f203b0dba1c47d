// Stand-in for the front program's plug-in API (not the real thing): the cooking status of a kitchen order's dish, on the front's scale Idle 0, stages 1 to 4, 5 done, 6 served.
namespace Brarovo.Front.Api.Data.Kitchen
{
    public enum KitchenOrderItemProcessingStatus
    {
        Idle = 0,
        /// <summary>Not started yet, as Idle: the dish waits in the kitchen's queue.</summary>
        ReadyForCooking = Idle,
        Cooking1 = 1,
        Cooking2 = 2,
        Cooking3 = 3,
        Cooking4 = 4,
        Completed = 5,
        Served = 6
    }
}

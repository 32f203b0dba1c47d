/*
 * Adds no members to BaseEcsSystem and passes id, call mode, mode and active flag straight to its
 * constructor.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    [DataContract]
    public class OneSyncEcsSystem : BaseEcsSystem
    {
        public OneSyncEcsSystem(Guid id, CourierCallMode courierCallMode, EcsMode ecsMode, bool isActive)
            : base(id, courierCallMode, ecsMode, isActive)
        {
        }
    }
}

// Stand-in for the front program's plug-in API (not the real thing): the notifications the KDS balancer plug-in subscribes to.
using System;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Kitchen;

namespace Brarovo.Front.Api
{
    public partial interface INotificationService
    {
        IObservable<EntityChangedEventArgs<IKitchenOrder>> KitchenOrderChanged { get; }
    }
}

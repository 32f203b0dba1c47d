// Stand-in for the front program's plug-in API (not the real thing): the front's operations as plug-ins call them.
using System;
using Brarovo.Front.Api.Data.Brd.WebDeliveryRestrictions;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;

namespace Brarovo.Front.Api
{
    public partial interface IOperationService
    {
        IFrontDeliverySettings GetFrontDeliverySettings();
        IAutoAdditionSettings TryGetAutoAdditionSettings();
        ITerminalsGroup GetHostTerminalsGroup();
        IHostDeliverySettings GetHostDeliverySettings();
        IObservable<string> GetExternalNotificationSubscription(string name);
        IDisposable RegisterWebDeliveryRestrictionsProvider(Func<IDeliveryOrder, CheckConditionResult> provider);
    }
}

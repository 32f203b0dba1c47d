/*
 * Reports cloud connection state and raises an event when it changes.
 */
using System;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Services.Interfaces
{
    internal interface ICloudApiStatusService
    {
        event EventHandler StatusChanged;
        bool IsConnected();
    }
}

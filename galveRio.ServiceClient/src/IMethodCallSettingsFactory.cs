using System;

namespace galveRio.ServiceClient
{
    /// <summary>
    /// Gives the settings of a call made without its own.
    /// </summary>
    public interface IMethodCallSettingsFactory
    {
        MethodCallSettings Create(Guid correlationId);
    }
}

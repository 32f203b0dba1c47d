/*
 * Immutable pair of an instance Guid and a service name, set once and not validated.
 */
namespace galveRio.Common.Contracts
{
  using System;

  public class InstanceInfo
  {
    public InstanceInfo(Guid instanceId, string serviceName)
    {
      InstanceId  = instanceId;
      ServiceName = serviceName;
    }

    public Guid   InstanceId  { get; }
    public string ServiceName { get; }
  }
}

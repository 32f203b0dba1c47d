namespace galveRio.PublicApi.Contracts.Commands
{
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    /// <summary>
    /// Команда выполняется
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class InProgressCommandStatus : GetCommandStatusResponse
    {
    }
}

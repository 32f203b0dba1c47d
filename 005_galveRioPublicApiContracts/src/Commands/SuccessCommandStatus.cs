namespace galveRio.PublicApi.Contracts.Commands
{
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    /// <summary>
    /// Команда выполнена успешно.
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class SuccessCommandStatus : GetCommandStatusResponse
    {
    }
}

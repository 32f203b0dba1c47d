namespace galveRio.PublicApi.Contracts.Commands
{
    using System.Runtime.Serialization;
    using galveRio.Common.Contracts;
    using JetBrains.Annotations;

    /// <summary>
    /// Статус выполнения команды.
    /// </summary>
    [DataContract]
    [KnownDerivedType(typeof(InProgressCommandStatus), "InProgress", "state")]
    [KnownDerivedType(typeof(SuccessCommandStatus), "Success", "state")]
    [KnownDerivedType(typeof(ErrorCommandStatus), "Error", "state")]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public abstract class GetCommandStatusResponse
    {
    }
}

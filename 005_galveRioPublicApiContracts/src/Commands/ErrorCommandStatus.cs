/*
 * Command status for a failed run, carrying the error as an untyped object. It is registered under
 * state "Error" by GetCommandStatusResponse's known derived types.
 */
namespace galveRio.PublicApi.Contracts.Commands
{
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    /// <summary>
    /// Команда выполнена с критической ошибкой
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class ErrorCommandStatus : GetCommandStatusResponse
    {
        public ErrorCommandStatus(object exception)
        {
            this.Exception = exception;
        }

        [DataMember(IsRequired = false)]
        [UsedImplicitly]
        public object Exception { get; }
    }
}

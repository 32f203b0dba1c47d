/*
 * API error for when no stored command matches a correlation id. It maps to HTTP 400 with the
 * error code PASSED_COMMAND_NOT_FOUND and embeds the id in its message.
 */
namespace galveRio.PublicApi.Contracts.Commands
{
    using System;
    using System.Net;
    using System.Runtime.Serialization;
    using galveRio.Common.Contracts;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class CommandNotFoundException : ApiException
    {
        public CommandNotFoundException(Guid correlationId)
            : base($"Command not found in commands storage by passed correlation id: {correlationId}", correlationId, HttpStatusCode.BadRequest, "PASSED_COMMAND_NOT_FOUND")
        {
        }
    }
}

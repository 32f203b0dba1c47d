using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public class SendSmsRequest
    {
        /// <summary>
        /// No null checks are made. The receiver and message are required on the wire, so passing
        /// null fails only when the request is serialized.
        /// </summary>
        public SendSmsRequest(Guid correlationId, string reciever, string message, Guid terminalGroupId)
        {
            // The correlation id marks the request as unique. Reusing it refers to the same
            // request.
            CorrelationId = correlationId;
            Reciever = reciever;
            Message = message;
            // Only the terminal group id is sent here, not the full TerminalGroup object that the
            // order contracts carry.
            TerminalGroupId = terminalGroupId;
        }

        /// <summary> Идентификатор уникальности запроса </summary>
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        /// <summary> Номер получателя </summary>
        [DataMember(IsRequired = true)]
        public string Reciever  { get; }

        /// <summary> Текст сообщения </summary>
        [DataMember(IsRequired = true)]
        public string Message { get; }

        /// <summary> Идентификатор группы терминалов в облаке  </summary>
        [DataMember(IsRequired = true)]
        public Guid TerminalGroupId { get; }
    }
}

/*
 * Generic response envelope extended by the response types in this namespace. It holds a required
 * code and message plus an optional payload of type T, which each derived class fixes.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class SbpNspkBaseResponse<T>
    {
        /// <summary>
        /// For an unconstrained T, T? only annotates nullability: a null reference payload is
        /// accepted, while a value-type T is stored as itself.
        /// </summary>
        public SbpNspkBaseResponse(string code, string message, T? data)
        {
            this.Code = code ?? throw new ArgumentNullException(nameof(code));
            this.Message = message ?? throw new ArgumentNullException(nameof(message));
            this.Data = data;
        }
        
        [DataMember(IsRequired = true)]
        public string Code { get; }
        
        [DataMember(IsRequired = true)]
        public string Message { get; }
        
        [DataMember(IsRequired = false)]
        public T? Data { get; }
    }
}

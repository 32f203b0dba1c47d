/*
 * Response whose payload is an array of GetStatusQrcOperationsData, wrapped with the base code and
 * message. The array itself may be null.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetStatusQrcOperationsResponse : SbpNspkBaseResponse<GetStatusQrcOperationsData[]>
    {
        public GetStatusQrcOperationsResponse(string code, string message, GetStatusQrcOperationsData[] data) : base(code, message, data)
        {
        }
    }
  
}

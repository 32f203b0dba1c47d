/*
 * Same numbers as CreationStatus but without serialization attributes.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    public enum UpdateStatus
    {
        Success = 0,
        InProgress = 1,
        Error = 2,
    }
}

/*
 * Message text formats, with Plain as 0 and the default, or Html.
 */
namespace galveRio.PublicApi.Contracts.Internal.Notifications
{
    public enum MessageTextFormat
    {
        Plain = 0,

        Html = 1
    }
}

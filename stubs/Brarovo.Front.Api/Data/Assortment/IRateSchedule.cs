// Stand-in for the front program's plug-in API (not the real thing): a rate schedule (time-based price) a product may have.
namespace Brarovo.Front.Api.Data.Assortment
{
    public partial interface IRateSchedule
    {
    }
}

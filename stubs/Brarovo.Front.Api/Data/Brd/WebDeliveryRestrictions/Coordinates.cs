// Stand-in for the front program's plug-in API (not the real thing): a geographic point.
namespace Brarovo.Front.Api.Data.Brd.WebDeliveryRestrictions
{
    public partial class Coordinates
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}

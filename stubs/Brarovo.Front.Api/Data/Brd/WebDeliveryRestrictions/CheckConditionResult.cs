// Stand-in for the front program's plug-in API (not the real thing): the answer of a web delivery restrictions provider.
using System;

namespace Brarovo.Front.Api.Data.Brd.WebDeliveryRestrictions
{
    public partial class CheckConditionResult
    {
        public bool Allow { get; set; }
        public string Error { get; set; }
        public string Attention { get; set; }
        public int? DeliveryDurationInMinutes { get; set; }
        public Coordinates Coordinates { get; set; }
        public Guid? DeliveryServiceProductId { get; set; }
        public decimal? DeliveryCost { get; set; }
        public string Zone { get; set; }
    }
}

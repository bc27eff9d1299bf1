/*
 * Carries one parsed page's product, seller, match, content store and screen capture IDs with a
 * compliance flag and parse date.
 */
using System;

namespace WeldeMex.PriteRel.Types
{
    public class MapMonitorMessage
    {
        public int ProductId { get; set; }
        public int SellerId { get; set; }
        public int ProductMatchId { get; set; }
        public long ContentStoreId { get; set; }
        public long ScreenCaptureId { get; set; }
        public bool HasCompliance { get; set; }
        public DateTime DateParsed { get; set; }
    }
}

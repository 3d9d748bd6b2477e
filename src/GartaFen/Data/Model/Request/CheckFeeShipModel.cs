using GartaFen.Const.Enum;

namespace GartaFen.Data.Model.Request
{
    public class CheckFeeShipModel
    {
        public int StockStartID { get; set; }
        public int StockEndID { get; set; }
        public decimal WeightDeclare { get; set; }
        public decimal Longs { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public ShipTypeEnum ShipID { get; set; }
        public bool CheckCount { get; set; }
        public bool Paper { get; set; }
        public bool WoodenBox { get; set; }
        public bool AirBubbles { get; set; }
        public bool Insurrance { get; set; }
        public bool OfficialImport { get; set; }
    }
}

using GartaFen.Const.Enum;
using System.Collections.Generic;
using GartaFen.Data.Model.Response;

namespace GartaFen.Data.Model.Request
{
    public class OrderWebOtherModel
    {
        public int Id { get; set; }
        public string OrderType { get; set; }
        public OrderCategoryEnum OrderCategory { get; set; }
        public List<ItemWebOtherModel> Products { get; set; } = new List<ItemWebOtherModel>();
        public string Code { get; set; }
        public string LinkWeb { get; set; }
        public string Suggestion { get; set; }
        public string Note { get; set; }
        public string Photo { get; set; }
        public string ShopID { get; set; }
        public string ShopName { get; set; }
        public string StockEndID { get; set; }
        public bool HNTC { get; set; }
        public bool SGTC { get; set; }
        public bool SGUT { get; set; }
        public ShipTypeEnum ShipID { get; set; }
        public bool CheckCount { get; set; }
        public bool Paper { get; set; }
        public bool WoodenBox { get; set; }
        public bool AirBubbles { get; set; }
        public bool Insurrance { get; set; }
        public bool OfficialImport { get; set; }
        public bool Show { get; set; }
    }
}

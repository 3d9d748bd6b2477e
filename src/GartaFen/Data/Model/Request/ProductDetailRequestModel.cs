using GartaFen.Const.Enum;

namespace GartaFen.Data.Model.Request
{
    public class ProductDetailRequestModel
    {
        public string ItemId { get; set; }
        public WebEcommerceEnum Web { get; set; }
    }
}

using GartaFen.Const.Enum;

namespace GartaFen.Data.Model.Request
{
    public class SearchRequestModel
    {
        public string KeyWord { get; set; }
        public int Page { get; set; } = 1;
        public WebEcommerceEnum Web { get; set; }
    }
}

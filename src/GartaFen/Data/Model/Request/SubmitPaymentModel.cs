using GartaFen.Const.Enum;

namespace GartaFen.Data.Model.Request
{
    public class SubmitPaymentModel
    {
        public int OrderID { get; set; }
        public OrderEnum OrderType { get; set; }
    }
}

using GartaFen.Const.Enum;

namespace GartaFen.Data.Model.Request
{
    public class CancelOrderModel
    {
        public int OrderID { get; set; }
        public OrderEnum OrderType { get; set; }
        public bool isConfirm { get; set; }
    }
}

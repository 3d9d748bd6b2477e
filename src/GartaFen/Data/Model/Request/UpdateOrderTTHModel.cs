using GartaFen.Const.Enum;

namespace GartaFen.Data.Model.Request
{
    public class UpdateOrderTTHModel
    {
        public int ID { get; set; }
        public OrderTTHStatusEnum Status { get; set; }
        public string Content { get; set; }
    }
}

using System.Collections.Generic;
using GartaFen.Data.Model.Response;

namespace GartaFen.Data.Model.Request
{
    public class CartModel
    {
        public List<OrderWebOtherModel> Od { get; set; }
        public List<OrderTempModel> Pr { get; set; }
    }
}

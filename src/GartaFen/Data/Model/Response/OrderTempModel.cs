/*
 * Holds one product with shop, link, property text and quantity; unit prices are strings while
 * TotalCN and TotalVND are decimals, CheckBuy defaults to false and unset text fields are null.
 */
namespace GartaFen.Data.Model.Response
{
    public class OrderTempModel
    {
        public int ID { get; set; }
        public string Photo { get; set; }
        public string Name { get; set; }
        public string Web { get; set; }
        public string Link { get; set; }
        public string Property { get; set; }
        public int Quantity { get; set; }
        public decimal TotalCN { get; set; }
        public string PriceCN { get; set; }
        public decimal TotalVND { get; set; }
        public string PriceVND { get; set; }
        public string Note { get; set; }
        public string ShopID { get; set; }
        public string ShopName { get; set; }
        public bool CheckBuy { get; set; }
    }
}

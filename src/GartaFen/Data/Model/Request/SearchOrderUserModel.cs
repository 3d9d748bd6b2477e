namespace GartaFen.Data.Model.Request
{
    public class SearchOrderUserModel
    {
        public int PageNumber { get; set; } = 1;
        public string KeySearch { get; set; }
        public string StatusOrder { get; set; }
        public string DateFrom { get; set; }
        public string DateTo { get; set; }
        public string StockStartID { get; set; }
        public string StockEndID { get; set; }
    }
}

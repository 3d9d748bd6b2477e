namespace GartaFen.Data.Model.Request
{
    public class DetailTempCartModel
    {
        public string image_origin { get; set; }
        public string title_origin { get; set; }
        public string link_origin { get; set; }
        public string shop_id { get; set; }
        public string shop_name { get; set; }
        public string price_origin { get; set; }
        public string price_promotion { get; set; }
        public string property { get; set; }
        public string quantity { get; set; }
    }
}

/*
 * Describes one product line of an order, with quantity and price kept as text, an int status, and
 * a feedback flag with its note and two commission links.
 */
namespace GartaFen.Data.Model.Response
{
    public class OrderDHHDetailProductModel
    {
        public int ID { get; set; }
        public string Photo { get; set; }
        public string Name { get; set; }
        public string Link { get; set; }
        public string Property { get; set; }
        public string Quantity { get; set; }
        public string Price { get; set; }
        public int Status { get; set; }
        public string Note { get; set; }
        public bool Feedback { get; set; }
        public string FeedbackNote { get; set; }
        public string Commission_url { get; set; }
        public string Direct_commission_url { get; set; }
    }
}

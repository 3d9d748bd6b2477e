/*
 * Describes one payment email with a text Limit beside a numeric LimitNum, plus a usage count,
 * colour and note.
 */
namespace GartaFen.Data.Model.Response
{
    public class EmailPaymentModel
    {
        public int ID { get; set; }
        public string Email { get; set; }
        public string Limit { get; set; }
        public int LimitNum { get; set; }
        public int CountUse { get; set; }
        public string Color { get; set; }
        public string Note { get; set; }
    }
}

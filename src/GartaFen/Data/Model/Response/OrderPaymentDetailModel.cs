/*
 * Gathers the data of one payment with no defaults: its code, service type, CN and VND amounts,
 * link, note, text status, the email used, receiving bank details and a QR code string.
 */
using GartaFen.Const.Enum;

namespace GartaFen.Data.Model.Response
{
    public class OrderPaymentDetailModel
    {
        public int ID { get; set; }
        public string CodePayment { get; set; }
        public ExchangeRateTypePaymentEnum Service { get; set; }
        public decimal AmountCN { get; set; }
        public decimal AmountVND { get; set; }
        public string LinkPayment { get; set; }
        public string NotePayment { get; set; }
        public string Status { get; set; }
        public string Email { get; set; }
        public string BankName { get; set; }
        public string BankNumber { get; set; }
        public string BankUser { get; set; }
        public string BankContent { get; set; }
        public string QrCode { get; set; }
    }
}

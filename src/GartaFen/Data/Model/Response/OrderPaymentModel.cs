/*
 * Describes one payment option: a nullable type, optional email, link and bank details, a decimal
 * amount, and Show and ShowEmail flags that default to false. Only ID, Amount and the two flags
 * are non-nullable.
 */
using GartaFen.Const.Enum;

namespace GartaFen.Data.Model.Response
{
    public class OrderPaymentModel
    {
        public int ID { get; set; }
        public ExchangeRateTypePaymentEnum? TypePayment { get; set; }
        public string? Email { get; set; }
        public decimal Amount { get; set; }
        public string? Link { get; set; }
        public string? NotePayment { get; set; }
        public string? BankName { get; set; }
        public string? BankNumber { get; set; }
        public string? FullName { get; set; }
        public string? Content { get; set; }
        public string? QrCode { get; set; }
        public bool Show { get; set; }
        public bool ShowEmail { get; set; }
    }
}

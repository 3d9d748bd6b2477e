/*
 * Groups four bank-account text fields; none has a default, so unset ones are null.
 */
namespace GartaFen.Data.Model.Response
{
    public class AccountBankEvveVikModel
    {
        public string BankName { get; set; }
        public string BankUser { get; set; }
        public string BankNumber { get; set; }
        public string BankContent { get; set; }
    }
}

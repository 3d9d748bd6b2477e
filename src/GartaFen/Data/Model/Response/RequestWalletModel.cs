/*
 * Describes one wallet request with its user, type enum, bank account, status enum and note; Date
 * and Amount are text, and the bank fields sit beside BankAccountID as separate values.
 */
using GartaFen.Const.Enum;

namespace GartaFen.Data.Model.Response
{
    public class RequestWalletModel
    {
        public int ID { get; set; }
        public int UID { get; set; }
        public string Username { get; set; }
        public WalletRequestEnum Type { get; set; }
        public int BankAccountID { get; set; }
        public string Date { get; set; }
        public string Amount { get; set; }

        public string BankName { get; set; }
        public string NumberBank { get; set; }
        public string FullName { get; set; }
        public WalletRequestStatusEnum Status { get; set; }
        public string StatusName { get; set; }
        public string Note { get; set; }
    }
}

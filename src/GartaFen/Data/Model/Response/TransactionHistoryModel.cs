/*
 * Records one wallet history entry: user, WalletHistoryEnum type, decimal Amount and AmountLeft, a
 * note and its date.
 */
using GartaFen.Const.Enum;
using System;

namespace GartaFen.Data.Model.Response
{
    public class TransactionHistoryModel
    {
        public int ID { get; set; }
        public int UID { get; set; }
        public string UserName { get; set; }
        public string FullName { get; set; }
        public WalletHistoryEnum Type { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountLeft { get; set; }
        public string Note { get; set; }
        public DateTime Date { get; set; }
    }
}

using GartaFen.Const.Enum;

namespace GartaFen.Data.Model.Request
{
    public class SearchTransactionModel
    {
        public int PageNumber { get; set; } = 1;
        public WalletHistoryEnum Type { get; set; }
    }
}

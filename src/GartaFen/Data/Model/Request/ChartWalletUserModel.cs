using GartaFen.Const.Enum;

namespace GartaFen.Data.Model.Request
{
    public class ChartWalletUserModel
    {
        public TimeEnum Time { get; set; }
        public WalletRequestEnum TypeChange { get; set; }
    }
}

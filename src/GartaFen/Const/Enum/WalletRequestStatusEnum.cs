using System.ComponentModel;

namespace GartaFen.Const.Enum
{
    public enum WalletRequestStatusEnum
    {
        [Description("Chờ duyệt")]
        Waiting = 1,
        [Description("Đã duyệt")]
        Accept = 2,
        [Description("Từ chối")]
        Reject = 3,
        [Description("Đã hủy")]
        Cancel = 4
    }
}

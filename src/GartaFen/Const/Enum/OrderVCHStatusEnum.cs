using System.ComponentModel;

namespace GartaFen.Const.Enum
{
    public enum OrderVCHStatusEnum
    {
        [Description("Chờ nhập kho")]
        ChoNhapKho = 1,
        [Description("Đã nhập kho TQ")]
        NhapKhoTQ = 2,
        [Description("Đã hủy")]
        Huy = 7
    }
}

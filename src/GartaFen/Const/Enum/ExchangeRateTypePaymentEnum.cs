using System.ComponentModel;

namespace GartaFen.Const.Enum
{
    public enum ExchangeRateTypePaymentEnum
    {
        [Description("Thu hộ")]
        ThuHo = 0,
        [Description("Ủy quyền")]
        UyQuyen = 1,
        [Description("Alipay Trung Quốc")]
        AlipayTQ = 2,
        [Description("Alipay Việt Nam")]
        AlipayVN = 3,
        [Description("Chuyển khoản ngân hàng")]
        ChuyenKhoan = 4
    }
}

using System.ComponentModel;

namespace GartaFen.Const.Enum
{
    public enum OrderDHHStatusEnum
    {
        [Description("Chờ đặt hàng")]
        ChoDatHang = 2,
        [Description("Chờ xác nhận")]
        ChoXacNhan = 3,
        [Description("Giao kho")]
        GiaoKho = 12,
        [Description("Đã hủy")]
        Huy = 15,
        [Description("Khiếu nại")]
        KhieuNai = 16
    }
}

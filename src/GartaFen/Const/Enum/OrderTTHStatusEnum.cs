using System.ComponentModel;

namespace GartaFen.Const.Enum
{
    public enum OrderTTHStatusEnum
    {
        [Description("Chờ xử lý")]
        ChoXyLy = 1,
        [Description("Cần xác nhận")]
        CanXacNhan = 2,
        [Description("Hoàn thành")]
        HoanThanh = 3,
        [Description("Đã hủy")]
        Huy = 4,
        [Description("Khiếu nại")]
        KhieuNai = 5
    }
}

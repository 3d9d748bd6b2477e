using System.ComponentModel;

namespace GartaFen.Const.Enum
{
    public enum RegisterStatusEnum
    {
        [Description("Đăng ký thành công")]
        ThanhCong = 1,
        [Description("Tên tài khoản đã tồn tại")]
        TrungUser = 2,
        [Description("Email đã được sử dụng")]
        TrungEmail = 3,
        [Description("Số điện thoại đã được sử dụng")]
        TrungSDT = 4,
        [Description("Đăng ký không thành công, vui lòng thử lại")]
        KhongThanhCong = 5
    }
}

using System.ComponentModel;

namespace GartaFen.Const.Enum
{
    public enum ServiceEnum
    {
        [Description("Kiểm đếm")]
        CheckCount = 1,
        [Description("Nẹp giấy")]
        Paper = 2,
        [Description("Đóng gỗ")]
        WoodenBox = 3,
        [Description("Quấn bọt khí")]
        AirBubbles = 4,
        [Description("Bảo hiểm")]
        Insurrance = 5,
        [Description("Chính ngạch")]
        OfficialImport = 6
    }
}

using System.ComponentModel;

namespace GartaFen.Const.Enum
{
    public enum ShipTypeEnum
    {
        [Description("Tiêu chuẩn")]
        TieuChuan = 1,
        [Description("Tiết kiệm")]
        TiepKiem = 2,
        [Description("Ưu tiên")]
        UuTien = 3
    }
}

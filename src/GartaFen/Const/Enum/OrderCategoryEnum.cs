using System.ComponentModel;

namespace GartaFen.Const.Enum
{
    public enum OrderCategoryEnum
    {
        [Description("Phổ thông")]
        PhoThong = 1
    }
}

using GartaFen.Const.Enum;

namespace GartaFen.Data.Model.Request
{
    public class DeviceTokenMobileModel
    {
        public DeviceMobileEnum Os { get; set; }
        public string Token { get; set; }
    }
}

namespace GartaFen.Const.Enum
{
    public enum ScreenNotificationEnum
    {
        TatCa = 0,
        HangHoa = 1,
        HeThong = 2,
        TaiChinh = 3,
        Chat = 4,
        TinTuc = 5
    }
}

namespace GartaFen.Const.Enum
{
    public enum DeviceMobileEnum
    {
        Android = 1,
        iOS = 2
    }
}

namespace GartaFen.Const.Enum
{
    public enum TimeEnum
    {
        Tuan = 1
    }
}

namespace GartaFen.Const.Enum
{
    public enum OrderEnum
    {
        DHH = 1,
        VCH = 2,
        TTH = 3
    }
}

namespace GartaFen.Const.Enum
{
    public enum ScreenCheckFeeEnum
    {
        TC_TiGia = 1,
        TC_CuocVC = 2,
        TC_VanDon = 3,
        TC_Email = 4,
        TC_DiaChi = 5
    }
}

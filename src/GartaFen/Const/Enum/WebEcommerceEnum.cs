namespace GartaFen.Const.Enum
{
    public enum WebEcommerceEnum
    {
        Alibaba = 1,
        Taobao = 2,
        Tmall = 3
    }
}

namespace GartaFen.Const.Enum
{
    public enum WalletRequestEnum
    {
        RutTien = 2
    }
}

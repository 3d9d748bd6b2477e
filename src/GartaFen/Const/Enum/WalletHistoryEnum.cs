namespace GartaFen.Const.Enum
{
    public enum WalletHistoryEnum
    {
    }
}

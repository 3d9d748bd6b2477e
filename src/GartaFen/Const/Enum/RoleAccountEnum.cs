namespace GartaFen.Const.Enum
{
    public enum RoleAccountEnum
    {
    }
}

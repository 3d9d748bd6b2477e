namespace GartaFen.Data.Model.Request
{
    public class VerifyChangePasswordModel
    {
        public string UserName { get; set; }
        public string Code { get; set; }
        public string Password { get; set; }
        public string RePassword { get; set; }
    }
}

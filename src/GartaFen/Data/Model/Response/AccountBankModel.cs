/*
 * Holds one bank account row: the integer ID is always set, while UID, BankID and every text field
 * may be null.
 */
namespace GartaFen.Data.Model.Response
{
    public class AccountBankModel
    {
        public int ID { get; set; }
        public int? UID { get; set; }
        public int? BankID { get; set; }
        public string? BankName { get; set; }
        public string? BankDes { get; set; }
        public string? NumberBank { get; set; }
        public string? FullName { get; set; }
    }
}

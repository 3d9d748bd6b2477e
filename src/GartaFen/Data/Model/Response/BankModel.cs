/*
 * Pairs a bank's integer ID with an optional name and description.
 */
namespace GartaFen.Data.Model.Response
{
    public class BankModel
    {
        public int ID { get; set; }
        public string? BankName { get; set; }
        public string? BankDes { get; set; }
    }
}

/*
 * Pairs an integer ID with a street name; the name defaults to null.
 */
namespace GartaFen.Data.Model.Response
{
    public class StreetModel
    {
        public int ID { get; set; }
        public string StreetName { get; set; }
    }
}

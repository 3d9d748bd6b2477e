/*
 * Pairs an integer ID with a district name; the name defaults to null.
 */
namespace GartaFen.Data.Model.Response
{
    public class DistrictModel
    {
        public int ID { get; set; }
        public string DistrictName { get; set; }
    }
}

/*
 * Plain data holder pairing a numeric identifier with a ward name.
 */
namespace GartaFen.Data.Model.Response
{
    public class WardModel
    {
        public int ID { get; set; }
        public string WardName { get; set; }
    }
}

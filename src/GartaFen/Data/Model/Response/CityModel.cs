/*
 * Pairs an integer ID with a city name; the name defaults to null.
 */
namespace GartaFen.Data.Model.Response
{
    public class CityModel
    {
        public int ID { get; set; }
        public string CityName { get; set; }
    }
}

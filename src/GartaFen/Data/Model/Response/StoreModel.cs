/*
 * Describes one stock location with its country ID, name, short name, address, address detail, zip
 * code and phone.
 */
namespace GartaFen.Data.Model.Response
{
    public class StoreModel
    {
        public int ID { get; set; }
        public int CountryID { get; set; }
        public string StockName { get; set; }
        public string Address { get; set; }
        public string ShortName { get; set; }
        public string AddressDetail { get; set; }
        public string ZipCode { get; set; }
        public string Phone { get; set; }
    }
}

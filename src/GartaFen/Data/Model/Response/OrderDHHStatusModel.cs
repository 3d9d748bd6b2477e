/*
 * Describes one status step of an order, with an optional update time and an Active flag.
 */
using System;

namespace GartaFen.Data.Model.Response
{
    public class OrderDHHStatusModel
    {
        public int ID { get; set; }
        public int StatusID { get; set; }
        public string Title { get; set; }
        public string Note { get; set; }
        public DateTime? UpdateDate { get; set; }
        public bool Active { get; set; }
    }
}

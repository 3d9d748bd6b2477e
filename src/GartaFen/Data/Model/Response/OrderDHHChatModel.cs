/*
 * Holds one chat or note entry tied to an order through OrderID or OrderTTHID, with sender name,
 * photo, text, an optional file photo and its time.
 */
using System;

namespace GartaFen.Data.Model.Response
{
    public class OrderDHHChatModel
    {
        public int ID { get; set; }
        public int OrderID { get; set; }
        public int OrderTTHID { get; set; }
        public int TypeNote { get; set; }
        public bool isSend { get; set; }
        public string FilePhoto { get; set; }
        public string FullName { get; set; }
        public string Photo { get; set; }
        public string Content { get; set; }
        public DateTime Date { get; set; }
        public bool IsChat { get; set; }
    }
}

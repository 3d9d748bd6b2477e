/*
 * Carries one notification with its type, title, content, read flag and image; the date is kept as
 * preformatted text, and OrderID and OrderTTHID default to 0 when unset.
 */
namespace GartaFen.Data.Model.Response
{
    public class NotificationResponseModel
    {
        public int ID { get; set; }
        public int TypeNoti { get; set; }
        public string TypeName { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public string Datetime { get; set; }
        public bool isRead { get; set; }
        public string Image { get; set; }
        public int OrderID { get; set; }
        public int OrderTTHID { get; set; }
    }
}

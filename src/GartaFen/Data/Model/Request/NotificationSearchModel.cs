namespace GartaFen.Data.Model.Request
{
    public class NotificationSearchModel
    {
        public int PageNumber { get; set; } = 1;
        public int TypeNoti { get; set; }
        public string KeySearch { get; set; }
        public string DateFrom { get; set; }
        public string DateTo { get; set; }
    }
}

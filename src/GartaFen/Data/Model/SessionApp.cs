/*
 * Keeps app-wide session state in static members: BaseUrl holds a base address string and aclog
 * holds the current User, so every reader shares one reference.
 */
namespace GartaFen.Data.Model
{
    class SessionApp
    {
        /// <summary>
        /// BaseUrl is a public static field, not a constant, so any code can reassign it at run
        /// time.
        /// </summary>
        public static string BaseUrl = "https://api.evvevik.example";
        public class User
        {
            public string? Photo { get; set; }
            public string? Name { get; set; }
            public int UserID { get; set; }
            public string? UserName { get; set; }
            public string? AccessToken { get; set; }
            public string? RefreshToken { get; set; }
            public string? Email { get; set; }
            public string? UserAvatar { get; set; }
            public decimal ExchangeRate { get; set; }
            public int CartCount { get; set; }
            public string? Level { get; set; }
            public int StoreID { get; set; }
            public bool DisablePopup { get; set; }
            public string? PopupIMG { get; set; }
            public int NotiCount { get; set; }
            /// <summary>
            /// Deposit starts at 1 instead of 0 when a User is created.
            /// </summary>
            public decimal Deposit { get; set; } = 1;
            public string? UrlPasteLink { get; set; }
            public bool GiaLai { get; set; }           
        }
        /// <summary>
        /// aclog has no initializer, so it is null until some code assigns a User; read it only
        /// after that.
        /// </summary>
        public static User aclog { get; set; }
        public SessionApp()
        {
        }
    }
}

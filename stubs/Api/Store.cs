// Stand-in for the backend's database: accounts (seed/users.json), exchange rates
// (seed/rates.json), tokens, orders, carts, notifications and wallet movements, kept in
// memory while the backend runs.
using System.ComponentModel;
using System.Reflection;
using System.Text.Json;
using GartaFen.Const.Enum;
using GartaFen.Data.Model.Response;

namespace Stubs.Api
{
    public class User
    {
        public int ID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Photo { get; set; }
        public int StoreID { get; set; }
        public decimal Wallet { get; set; }
        public bool GiaLai { get; set; } = true;
        public bool Deleted { get; set; }
        public string ResetCode { get; set; }
        public string DeviceToken { get; set; }
        public string CompanyName { get; set; }
        public string CompanyTaxNumber { get; set; }
        public string CompanyAddress { get; set; }
    }

    // One order of any kind (DHH, VCH, TTH), with the response models its pages read, filled
    // when it is created: Detail (DHH and VCH), Products (DHH), Parcel (VCH), Tth and
    // PaymentRows (TTH). Its own ID, Status, totals and dates are the ones that count; the
    // endpoints copy them into those models when they serve them.
    public partial class Order
    {
        public OrderDHHDetailModel Detail { get; set; }
        public List<OrderDHHDetailProductModel> Products { get; set; } = new();
        public OrderTransportModel Parcel { get; set; }
        public OrderTTHModel Tth { get; set; }
        public List<OrderPaymentDetailModel> PaymentRows { get; set; } = new();
        public List<OrderDHHChatModel> Notes { get; set; } = new();
        public List<OrderDHHStatusModel> TimeLine { get; set; } = new();
        public List<OrderDHHBillOfLadingCodeModel> Bills { get; set; } = new();

        public int ID { get; set; }
        public int UID { get; set; }
        public OrderEnum Type { get; set; }
        public int Status { get; set; }
        public string VMTID { get; set; }
        public decimal TotalOrder { get; set; }
        public decimal PaidOrder { get; set; }
        public DateTime CreatedDate { get; set; } = DateTime.Now;
        public DateTime ModifiedDate { get; set; } = DateTime.Now;
    }

    public class CartEntry
    {
        public int UID { get; set; }
        public OrderTempModel Item { get; set; }
    }

    public class Notice
    {
        public int UID { get; set; }
        public NotificationResponseModel Item { get; set; }
    }

    // Everything the backend holds. Each group of endpoints keeps its own part in a partial
    // of this class; callers lock the store while they read or change it.
    public partial class Store
    {
        readonly string seedFolder;
        public List<User> Users { get; }
        public Dictionary<string, int> Tokens { get; } = new();
        public List<Order> Orders { get; } = new();
        public List<CartEntry> Cart { get; } = new();
        public List<Notice> Notices { get; } = new();
        public List<TransactionHistoryModel> WalletHistory { get; } = new();
        public Rates Rates { get; }

        // Kinds of wallet movement in WalletHistory and of notification.
        public const int NapTien = 1, RutTien = 2, ThanhToan = 3;
        public const int NoticeHangHoa = 1, NoticeTaiChinh = 3, NoticeChat = 4;

        public Store(string seedFolder)
        {
            this.seedFolder = seedFolder;
            Users = Seed<List<User>>("users");
            Rates = Seed<Rates>("rates");
        }

        public T Seed<T>(string name) =>
            JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(seedFolder, name + ".json")), JsonSerializerOptions.Web);

        public User UserOf(HttpContext context)
        {
            var header = context.Request.Headers.Authorization.ToString();
            var token = header.StartsWith("Bearer ") ? header.Substring(7) : "";
            return Tokens.TryGetValue(token, out var id) ? Users.FirstOrDefault(u => u.ID == id && !u.Deleted) : null;
        }

        public string NewToken(User user)
        {
            var token = Guid.NewGuid().ToString("N");
            Tokens[token] = user.ID;
            return token;
        }

        public void Notify(int uid, int type, string title, string content, int orderId = 0)
        {
            Notices.Add(new Notice
            {
                UID = uid,
                Item = new NotificationResponseModel
                {
                    ID = Notices.Count + 1,
                    TypeNoti = type,
                    Title = title,
                    Content = content,
                    Datetime = DateTime.Now.ToString("dd/MM/yyyy HH:mm"),
                    OrderID = orderId,
                }
            });
        }

        // Moves money in or out of the user's wallet (a negative amount takes it out) and
        // records the movement.
        public void Move(User user, int type, decimal amount, string note)
        {
            user.Wallet += amount;
            WalletHistory.Add(new TransactionHistoryModel
            {
                ID = WalletHistory.Count + 1,
                UID = user.ID,
                UserName = user.UserName,
                FullName = user.FullName,
                Type = (WalletHistoryEnum)type,
                Amount = Math.Abs(amount),
                AmountLeft = user.Wallet,
                Note = note,
                Date = DateTime.Now,
            });
        }

        // A new order of the user, at the given first status of its kind.
        public Order NewOrder(User user, OrderEnum type, int status)
        {
            var order = new Order { ID = Orders.Count + 1, UID = user.ID, Type = type };
            order.VMTID = type + order.ID.ToString("D6");
            Orders.Add(order);
            SetStatus(order, status);
            return order;
        }

        // Moves the order to a status: its timeline gets the step and its owner a notification.
        public void SetStatus(Order order, int status)
        {
            var title = Title(order.Type, status);
            order.Status = status;
            order.ModifiedDate = DateTime.Now;
            order.TimeLine.Add(new OrderDHHStatusModel
            {
                ID = order.TimeLine.Count + 1,
                StatusID = status,
                Title = title,
                UpdateDate = order.ModifiedDate,
                Active = true,
            });
            Notify(order.UID, NoticeHangHoa, "Đơn hàng " + order.VMTID, title, order.ID);
        }

        // The label of the status in its kind's enum, "" when the kind has no such status.
        public static string Title(OrderEnum type, int status)
        {
            var kind = type == OrderEnum.DHH ? typeof(OrderDHHStatusEnum) : type == OrderEnum.VCH ? typeof(OrderVCHStatusEnum) : typeof(OrderTTHStatusEnum);
            var name = Enum.GetName(kind, status);
            return name == null ? "" : kind.GetField(name).GetCustomAttribute<DescriptionAttribute>()?.Description ?? name;
        }

        public UserModel Account(User user) => new UserModel
        {
            ID = user.ID,
            UserName = user.UserName,
            FullName = user.FullName,
            Email = user.Email,
            Phone = user.Phone,
            Address = user.Address,
            Photo = user.Photo,
            StoreID = user.StoreID,
            CompanyName = user.CompanyName,
            CompanyTaxNumber = user.CompanyTaxNumber,
            CompanyAddress = user.CompanyAddress,
            AmountLeftWallet = user.Wallet,
            AmountLeft = user.Wallet.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture).Replace(",", ".") + "đ",
            GiaLai = user.GiaLai,
            Deposit = 1,
            ExchangeRate = Rates.ExchangeRate,
            CartCount = Cart.Count(c => c.UID == user.ID),
            NotifyCount = Notices.Count(n => n.UID == user.ID && !n.Item.isRead),
        };
    }
}

namespace Stubs.Api
{
    public class Rates
    {
        // VND per yuan: the base rate, and the rate of each payment type by its name.
        public decimal ExchangeRate { get; set; }
        public Dictionary<string, decimal> Payment { get; set; }
    }
}

// Stand-in for the company's backend (see Backend.cs): the home screen's order statistics and
// finance chart, the wallet's history, and deleting an account.
using GartaFen.Const.Enum;
using GartaFen.Data.Model.Paging;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;

namespace Stubs.Api
{
    public static class Home
    {
        public static void MapHome(this WebApplication app)
        {
            var store = app.Services.GetRequiredService<Store>();

            // The user's orders counted by type, and by the steps of an order that the home
            // screen shows: bought and on the way (a DHH past ChoXacNhan, not yet GiaoKho), to
            // confirm, delivered to the warehouse in Vietnam, under complaint.
            app.MapGet("/api/user/get-dashboard", (HttpContext context) => context.ForUser(store, user =>
            {
                var orders = store.Orders.Where(o => o.UID == user.ID).ToList();
                int Count(OrderEnum type, Func<int, bool> status) => orders.Count(o => o.Type == type && status(o.Status));
                return new DashboardUserModel
                {
                    MHH = Count(OrderEnum.DHH, s => true),
                    TTH = Count(OrderEnum.TTH, s => true),
                    VCH = Count(OrderEnum.VCH, s => true),
                    DangVeVietNam = Count(OrderEnum.DHH, s => s > (int)OrderDHHStatusEnum.ChoXacNhan && s < (int)OrderDHHStatusEnum.GiaoKho),
                    CanXacNhan = Count(OrderEnum.DHH, s => s == (int)OrderDHHStatusEnum.ChoXacNhan) + Count(OrderEnum.TTH, s => s == (int)OrderTTHStatusEnum.CanXacNhan),
                    TrongKhoVietNam = Count(OrderEnum.DHH, s => s == (int)OrderDHHStatusEnum.GiaoKho),
                    KhieuNai = Count(OrderEnum.DHH, s => s == (int)OrderDHHStatusEnum.KhieuNai) + Count(OrderEnum.TTH, s => s == (int)OrderTTHStatusEnum.KhieuNai),
                };
            }));

            // The amounts of the user's wallet movements of the asked type, day by day over the
            // asked period (TimeEnum.Tuan, the only one the app asks: the last 7 days). Money out
            // (RutTien, the home screen's "Chi tiêu") is all that leaves the wallet: withdrawals
            // and payments.
            app.MapPost("/api/user/get-chart-wallet", (HttpContext context, ChartWalletUserModel model) => context.ForUser(store, user =>
                Enumerable.Range(-6, 7).Select(i => DateTime.Today.AddDays(i)).Select(day => new ChartWallet
                {
                    Name = day.ToString("dd/MM"),
                    Value = (int)store.WalletHistory
                        .Where(h => h.UID == user.ID && ((int)h.Type == (int)model.TypeChange || model.TypeChange == WalletRequestEnum.RutTien && (int)h.Type == Store.ThanhToan) && h.Date.Date == day)
                        .Sum(h => h.Amount),
                }).ToList()));

            // The user's wallet movements, newest first, 10 a page; of one type, or all for 0.
            app.MapGet("/api/user/get-transaction-wallet", (HttpContext context, int PageNumber, int Type) => context.ForUser(store, user =>
                new PageList<TransactionHistoryModel>
                {
                    Items = store.WalletHistory
                        .Where(h => h.UID == user.ID && (Type == 0 || (int)h.Type == Type))
                        .OrderByDescending(h => h.ID)
                        .Skip((PageNumber - 1) * 10).Take(10).ToList(),
                }));

            // A deleted account stays in the store but no login or token reaches it any more.
            app.MapGet("/api/user/delete-account", (HttpContext context) => context.ForUser(store, user =>
            {
                user.Deleted = true;
                return true;
            }));
        }
    }
}

// Stand-in for the backend's order endpoints: the customer's DHH, TTH and VCH lists (filtered
// by code, status and dates, 10 a page), each order's detail, products, parcels, timeline and
// notes (its chat), and the customer's moves: confirm, cancel, complain, pay from the wallet.
// The moves of the company's staff have their own endpoint, /api/staff/move-order (no login):
// it puts an order at a status of its kind, with the domestic shipping quoted (fee) and a
// parcel weighed (weight, priced by the fee table), and an update note.
using System.Globalization;
using System.Text.Json;
using GartaFen.Const.Enum;
using GartaFen.Data.Model.Paging;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;

namespace Stubs.Api
{
    public static class Orders
    {
        const int PageSize = 10;

        public static void MapOrders(this WebApplication app)
        {
            var store = app.Services.GetRequiredService<Store>();

            app.MapGet("/api/user/get-order", (HttpContext context, [AsParameters] SearchOrderUserModel search) =>
                context.ForUser(store, user => Page(store, user, OrderEnum.DHH, search, o =>
                {
                    var first = o.Products.FirstOrDefault() ?? new();
                    return new OrderDHHModel
                    {
                        ID = o.ID, VMTID = o.VMTID, ShopName = o.ShopName, Website = o.Website, Photo = first.Photo,
                        ProductName = first.Name, TotalVND = Shop.Vnd(o.TotalOrder), Status = o.Status,
                        StatusName = Store.Title(o.Type, o.Status), CheckCount = o.Detail.isCheckCount, Paper = o.Detail.isPaper,
                        WoodenBox = o.Detail.isWoodenBox, AirBubbles = o.Detail.isAirBubbles, Insurrance = o.Detail.isInsurrance,
                        CreatedDate = o.CreatedDate, TotalOrder = o.TotalOrder, PaidOrder = o.PaidOrder, ListImages = o.Detail.ListImages,
                    };
                })));
            app.MapGet("/api/user/get-order-payment", (HttpContext context, [AsParameters] SearchOrderUserModel search) =>
                context.ForUser(store, user => Page(store, user, OrderEnum.TTH, search, Tth)));
            app.MapGet("/api/user/get-order-ship", (HttpContext context, [AsParameters] SearchOrderUserModel search) =>
                context.ForUser(store, user => Page(store, user, OrderEnum.VCH, search, o =>
                {
                    var p = Copy(o.Parcel);
                    (p.Status, p.TotalVND, p.PaidVND, p.Paid) = ((OrderVCHStatusEnum)o.Status, o.TotalOrder, o.PaidOrder, Paid(o));
                    (p.StockStartImport, p.StockEndImport) = (p.StockStartImport ?? DateTime.MinValue, p.StockEndImport ?? DateTime.MinValue);
                    return p;
                })));

            app.MapGet("/api/admin/order-detail-info", (HttpContext context, int order_id) => context.ForUser(store, user =>
            {
                var o = Mine(store, user, order_id);
                var detail = o?.Detail == null ? new OrderDHHDetailModel() : Copy(o.Detail);
                if (o?.Detail != null)
                {
                    (detail.Status, detail.TotalOrder, detail.PaidOrder) = (o.Status, o.TotalOrder, o.PaidOrder);
                }
                return detail;
            }));
            // Product IDs carry their order's ID (order × 1000 + line), so that a complaint names its order.
            app.MapGet("/api/admin/order-detail-product", (HttpContext context, int OrderID) => context.ForUser(store, user =>
            {
                var o = Mine(store, user, OrderID);
                var products = Copy(o?.Products ?? new());
                products.ForEach(p => p.ID += o.ID * 1000);
                return products;
            }));
            app.MapGet("/api/admin/order-detail-get-code-bill", (HttpContext context, int order_id) =>
                context.ForUser(store, user => Copy(Mine(store, user, order_id)?.Bills ?? new())));
            app.MapGet("/api/admin/order-time-line", (HttpContext context, int order_id) =>
                context.ForUser(store, user => Copy(Mine(store, user, order_id)?.TimeLine ?? new())));
            app.MapGet("/api/admin/order-tth-info", (HttpContext context, int order_id) => context.ForUser(store, user =>
            {
                var o = Mine(store, user, order_id);
                return o?.Tth == null ? new OrderTTHModel() : Tth(o);
            }));
            app.MapGet("/api/user/get-order-payment-detail", (HttpContext context, int OrderIDTTH) =>
                context.ForUser(store, user => Copy(Mine(store, user, OrderIDTTH)?.PaymentRows ?? new())));

            // The order's notes of that type: its updates and its chat, oldest first.
            app.MapGet("/api/admin/order-detail-note", (HttpContext context, int order_id, int type) =>
                context.ForUser(store, user => Copy(Mine(store, user, order_id)?.Notes.Where(n => n.TypeNote == type).ToList() ?? new())));
            // A chat message of the customer (text, photo or both) on a DHH/VCH (OrderID) or TTH (OrderTTHID) order.
            app.MapPost("/api/admin/order-detail-insert-note", (HttpContext context, OrderDHHChatModel note) => context.ForUser(store, user =>
            {
                var o = Mine(store, user, note.OrderID != 0 ? note.OrderID : note.OrderTTHID);
                if (o == null || string.IsNullOrEmpty(note.Content) && string.IsNullOrEmpty(note.FilePhoto))
                {
                    return false;
                }
                AddNote(o, user.FullName, user.Photo, note.Content, note.FilePhoto, true, note.TypeNote);
                return true;
            }));

            // A DHH order waiting for the customer to confirm the staff's quote goes back to be bought.
            app.MapPost("/api/admin/order-confirm-order", (HttpContext context, CancelOrderModel model) => context.ForUser(store, user =>
            {
                var o = Mine(store, user, model.OrderID);
                if (o?.Type != OrderEnum.DHH || o.Status != (int)OrderDHHStatusEnum.ChoXacNhan)
                {
                    return false;
                }
                store.SetStatus(o, (int)OrderDHHStatusEnum.ChoDatHang);
                return true;
            }));
            // A DHH order not yet bought, or a VCH parcel not yet received, is cancelled; what was paid goes back.
            app.MapPost("/api/admin/order-cancel-order", (HttpContext context, CancelOrderModel model) => context.ForUser(store, user =>
            {
                var o = Mine(store, user, model.OrderID);
                var open = o?.Type == OrderEnum.DHH && o.Status is (int)OrderDHHStatusEnum.ChoDatHang or (int)OrderDHHStatusEnum.ChoXacNhan
                    || o?.Type == OrderEnum.VCH && o.Status == (int)OrderVCHStatusEnum.ChoNhapKho;
                if (!open)
                {
                    return false;
                }
                Cancel(store, user, o);
                return true;
            }));
            // The customer's move on a TTH request: confirm (back to ChoXyLy) one that needs it, cancel
            // one waiting, or complain within 24 hours of its completion.
            app.MapPost("/api/user/confirm-order-tth", (HttpContext context, UpdateOrderTTHModel model) => context.ForUser(store, user =>
            {
                var o = Mine(store, user, model.ID);
                var status = (OrderTTHStatusEnum?)o?.Status;
                var allowed = o?.Type == OrderEnum.TTH && model.Status switch
                {
                    OrderTTHStatusEnum.ChoXyLy => status == OrderTTHStatusEnum.CanXacNhan,
                    OrderTTHStatusEnum.Huy => status == OrderTTHStatusEnum.ChoXyLy,
                    OrderTTHStatusEnum.KhieuNai => status == OrderTTHStatusEnum.HoanThanh && (DateTime.Now - o.ModifiedDate).TotalHours < 24,
                    _ => false,
                };
                if (!allowed)
                {
                    return false;
                }
                if (model.Status == OrderTTHStatusEnum.Huy)
                {
                    Cancel(store, user, o);
                    return true;
                }
                if (!string.IsNullOrEmpty(model.Content))
                {
                    AddNote(o, user.FullName, user.Photo, "Khiếu nại: " + model.Content, null, false);
                }
                store.SetStatus(o, (int)model.Status);
                return true;
            }));
            // A complaint about the chosen products of a DHH order delivered to the warehouse.
            app.MapPost("/api/admin/order-send-feed-back", (HttpContext context, List<OrderDHHDetailProductModel> products) => context.ForUser(store, user =>
            {
                var chosen = products.Where(p => p.Feedback).ToList();
                var o = chosen.Count == 0 ? null : Mine(store, user, chosen[0].ID / 1000);
                if (o?.Type != OrderEnum.DHH || o.Status != (int)OrderDHHStatusEnum.GiaoKho)
                {
                    return false;
                }
                foreach (var p in chosen)
                {
                    var line = o.Products.FirstOrDefault(l => l.ID == p.ID % 1000);
                    if (line != null)
                    {
                        (line.Feedback, line.FeedbackNote) = (true, p.Note);
                        AddNote(o, user.FullName, user.Photo, $"Khiếu nại {line.Name}: {p.Note}", null, false);
                    }
                }
                store.SetStatus(o, (int)OrderDHHStatusEnum.KhieuNai);
                return true;
            }));
            // Pays what is still due on the order from the wallet; refused when the balance is short.
            app.MapPost("/api/admin/order-payment-order", (HttpContext context, SubmitPaymentModel model) => context.ForUser(store, user =>
            {
                var o = Mine(store, user, model.OrderID);
                var due = o == null ? 0 : o.TotalOrder - o.PaidOrder;
                if (o?.Type != model.OrderType || due <= 0 || o.Status == Huy(o.Type) || user.Wallet < due)
                {
                    return false;
                }
                store.Move(user, Store.ThanhToan, -due, "Thanh toán đơn hàng " + o.VMTID);
                o.PaidOrder += due;
                store.Notify(user.ID, Store.NoticeTaiChinh, "Đơn hàng " + o.VMTID, "Đã thanh toán " + Shop.Vnd(due), o.ID);
                return true;
            }));

            // The staff's moves, e.g. quote a DHH order: ?id=1&status=3&fee=25000; deliver it to the
            // warehouse: ?id=1&status=12&weight=2.5; complete a TTH request: ?id=2&status=3;
            // receive a VCH parcel: ?id=3&status=2&weight=1.2.
            app.MapPost("/api/staff/move-order", (int id, int status, decimal? fee, decimal? weight, string note) =>
            {
                lock (store)
                {
                    var o = store.Orders.FirstOrDefault(x => x.ID == id);
                    if (o == null || Store.Title(o.Type, status) == "")
                    {
                        return Results.BadRequest("Không có đơn hàng hoặc trạng thái này");
                    }
                    if (fee > 0 && o.Detail != null)
                    {
                        o.Detail.FeeShip += fee.Value;
                        o.TotalOrder += fee.Value;
                    }
                    if (weight > 0 && o.Detail != null)
                    {
                        Weigh(store, o, weight.Value);
                    }
                    if (!string.IsNullOrEmpty(note))
                    {
                        AddNote(o, "GartaFen", null, note, null, false);
                    }
                    store.SetStatus(o, status);
                    return Results.Ok(true);
                }
            });
        }

        static PageList<T> Page<T>(Store store, User user, OrderEnum type, SearchOrderUserModel s, Func<Order, T> row)
        {
            static DateTime? Day(string text) =>
                DateTime.TryParseExact(text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day) ? day : null;
            var (from, to) = (Day(s.DateFrom), Day(s.DateTo));
            return new PageList<T>
            {
                Items = store.Orders
                    .Where(o => o.UID == user.ID && o.Type == type
                        && (string.IsNullOrEmpty(s.KeySearch) || $"{o.VMTID} {o.Parcel?.CodeBill}".Contains(s.KeySearch.Trim(), StringComparison.OrdinalIgnoreCase))
                        && (string.IsNullOrEmpty(s.StatusOrder) || o.Status.ToString() == s.StatusOrder)
                        && (from == null || o.CreatedDate.Date >= from) && (to == null || o.CreatedDate.Date <= to))
                    .OrderByDescending(o => o.ID).Skip((s.PageNumber - 1) * PageSize).Take(PageSize).Select(row).ToList(),
            };
        }

        static Order Mine(Store store, User user, int id) => store.Orders.FirstOrDefault(o => o.ID == id && o.UID == user.ID);

        static bool Paid(Order o) => o.TotalOrder > 0 && o.PaidOrder >= o.TotalOrder;

        static OrderTTHModel Tth(Order o)
        {
            var t = Copy(o.Tth);
            (t.StatusOrder, t.TotalOrder, t.TotalVND, t.PaidOrder, t.Paid) = ((OrderTTHStatusEnum)o.Status, o.TotalOrder, o.TotalOrder, o.PaidOrder, Paid(o));
            (t.CreatedDate, t.ModifiedDate) = (o.CreatedDate, o.ModifiedDate);
            return t;
        }

        // What the endpoints serve is a copy: it is written out after the store is unlocked.
        static T Copy<T>(T item) => JsonSerializer.Deserialize<T>(JsonSerializer.SerializeToUtf8Bytes(item));

        static int Huy(OrderEnum type) =>
            type == OrderEnum.DHH ? (int)OrderDHHStatusEnum.Huy : type == OrderEnum.VCH ? (int)OrderVCHStatusEnum.Huy : (int)OrderTTHStatusEnum.Huy;

        static void Cancel(Store store, User user, Order o)
        {
            if (o.PaidOrder > 0)
            {
                store.Move(user, Store.NapTien, o.PaidOrder, "Hoàn tiền đơn hàng " + o.VMTID);
                o.PaidOrder = 0;
            }
            store.SetStatus(o, Huy(o.Type));
        }

        static void AddNote(Order o, string name, string photo, string content, string file, bool chat, int type = 1) =>
            o.Notes.Add(new OrderDHHChatModel
            {
                ID = o.Notes.Count + 1, OrderID = o.Type == OrderEnum.TTH ? 0 : o.ID, OrderTTHID = o.Type == OrderEnum.TTH ? o.ID : 0,
                TypeNote = type, isSend = chat, IsChat = chat, FullName = name, Photo = photo, Content = content, FilePhoto = file, Date = DateTime.Now,
            });

        // The parcel of the order weighed: its transport fee by the fee table, to the order's
        // warehouse by its ship type, is added to what the order costs.
        static void Weigh(Store store, Order o, decimal weight)
        {
            var d = o.Detail;
            var fee = store.FeeShip(new CheckFeeShipModel { StockEndID = d.StockEndID, ShipID = d.TypeShipID, WeightDeclare = weight }).TotalAmount;
            var kg = Shop.Yuan(weight);
            o.Bills.Add(new OrderDHHBillOfLadingCodeModel
            {
                ID = o.Bills.Count + 1, OrderID = o.ID, OrderType = o.Type, VMTID = o.VMTID, CodeBill = o.Parcel?.CodeBill ?? $"{o.VMTID}-{o.Bills.Count + 1}",
                WeightDeclare = kg, WeightConvert = kg, WeightFee = kg, FeeTransport = fee, StockEndID = d.StockEndID, Import = DateTime.Now,
            });
            d.FeeTransport += fee;
            o.TotalOrder += fee;
            if (o.Parcel != null)
            {
                (o.Parcel.WeightFee, o.Parcel.FeeTransport, o.Parcel.StockStartImport) = (kg, fee, DateTime.Now);
                o.Parcel.StockStartName = store.Stocks.First(s => s.CountryID == 2).StockName;
            }
        }
    }
}

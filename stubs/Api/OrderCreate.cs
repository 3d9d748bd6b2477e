// Stand-in for the backend's order creation: DHH orders (from the cart, one per shop, or
// typed in), TTH payment requests and VCH parcels (one order each). A new order takes the
// first status of its kind and gets the response models its list and detail pages read,
// with the totals the creating pages show: products at the base rate plus the buying fee
// for DHH, the amounts at the payment type's rate for TTH, nothing yet for VCH (it is
// priced once weighed).
using GartaFen.Const.Enum;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;

namespace Stubs.Api
{
    public partial class Order
    {
        // The shop and the site (1688, taobao, tmall) of a DHH order, for the order list.
        public string ShopName { get; set; } = "";
        public string Website { get; set; } = "";
    }

    public static class OrderCreate
    {
        public static void MapOrderCreate(this WebApplication app)
        {
            var store = app.Services.GetRequiredService<Store>();

            // The checked items of each shop become that shop's order and leave the cart.
            app.MapPost("/api/user/add-order-detail-from-cart", (HttpContext context, CartModel cart) =>
                context.ForUser(store, user =>
                {
                    var created = 0;
                    foreach (var od in cart.Od ?? new())
                    {
                        var items = (cart.Pr ?? new())
                            .Where(p => p.CheckBuy && p.Quantity > 0 && p.ShopID == od.ShopID)
                            .Select(p => (sent: p, entry: store.Cart.FirstOrDefault(c => c.UID == user.ID && c.Item.ID == p.ID)))
                            .Where(x => x.entry != null).ToList();
                        if (items.Count == 0)
                        {
                            continue;
                        }
                        var order = NewDHH(store, user, od, items.Select(x => new ItemWebOtherModel
                        {
                            ProductName = x.entry.Item.Name, Properties = x.entry.Item.Property, Quantity = x.sent.Quantity,
                            PriceCN = x.entry.Item.TotalCN, Link = x.entry.Item.Link, Note = x.sent.Note, Photo = x.entry.Item.Photo,
                        }).ToList());
                        order.ShopName = od.ShopName ?? "";
                        order.Website = items[0].entry.Item.Web ?? "";
                        items.ForEach(x => store.Cart.Remove(x.entry));
                        created++;
                    }
                    return created > 0;
                }));

            app.MapPost("/api/user/add-order-web-other", (HttpContext context, OrderWebOtherModel od) =>
                context.ForUser(store, user =>
                {
                    var products = od.Products.Where(p => !string.IsNullOrEmpty(p.ProductName) && p.PriceCN > 0 && p.Quantity > 0).ToList();
                    if (products.Count == 0)
                    {
                        return false;
                    }
                    NewDHH(store, user, od, products).Website = Shop.Site(products[0].Link);
                    return true;
                }));

            app.MapPost("/api/user/add-order-shiping", (HttpContext context, List<OrderWebOtherModel> ods) =>
                context.ForUser(store, user =>
                {
                    var parcels = ods.Where(od => !string.IsNullOrEmpty(od.Code)).ToList();
                    foreach (var od in parcels)
                    {
                        var order = store.NewOrder(user, OrderEnum.VCH, (int)OrderVCHStatusEnum.ChoNhapKho);
                        var goods = od.Products.Where(p => !string.IsNullOrEmpty(p.ProductName)).ToList();
                        order.Detail = Detail(store, user, order, od, goods);
                        order.Products = Lines(goods);
                        var stock = store.Stocks.FirstOrDefault(s => s.ID == order.Detail.StockEndID);
                        order.Parcel = new OrderTransportModel
                        {
                            ID = order.ID, VMTID = order.VMTID, CodeBill = od.Code, Status = OrderVCHStatusEnum.ChoNhapKho,
                            isCheckCount = od.CheckCount, isPaper = od.Paper, isWoodenBox = od.WoodenBox, isAirBubbles = od.AirBubbles,
                            isInsurrance = od.Insurrance, isOfficialImport = od.OfficialImport, Services = Services(od),
                            StockEndID = order.Detail.StockEndID, StockEndName = stock?.StockName, Suggestion = od.Suggestion,
                            Note = od.Note, Photo = od.Photo, ListImages = Images(order.ID, 0, od.Photo),
                        };
                        order.Detail.ListImages = order.Parcel.ListImages;
                    }
                    return parcels.Count > 0;
                }));

            app.MapPost("/api/user/add-order-payment", (HttpContext context, List<OrderPaymentModel> rows) =>
                context.ForUser(store, user =>
                {
                    rows = rows.Where(r => r.Amount > 0).ToList();
                    if (rows.Count == 0)
                    {
                        return false;
                    }
                    var type = rows[0].TypePayment ?? ExchangeRateTypePaymentEnum.UyQuyen;
                    var rate = store.Rates.Payment[type.ToString()];
                    var order = store.NewOrder(user, OrderEnum.TTH, (int)OrderTTHStatusEnum.ChoXyLy);
                    var totalCN = rows.Sum(r => r.Amount);
                    order.TotalOrder = totalCN * rate;
                    order.PaymentRows = rows.Select((r, i) => new OrderPaymentDetailModel
                    {
                        ID = i + 1, CodePayment = $"{order.VMTID}-{i + 1}", Service = type, Status = "Chờ xử lý",
                        AmountCN = r.Amount, AmountVND = r.Amount * rate, LinkPayment = r.Link, NotePayment = r.NotePayment,
                        Email = store.PaymentEmails.FirstOrDefault(e => e.ID.ToString() == r.Email)?.Email,
                        BankName = r.BankName, BankNumber = r.BankNumber, BankUser = r.FullName, BankContent = r.Content, QrCode = r.QrCode,
                    }).ToList();
                    var images = rows.Where(r => !string.IsNullOrEmpty(r.QrCode)).SelectMany(r => Images(0, order.ID, r.QrCode)).ToList();
                    order.Tth = new OrderTTHModel
                    {
                        ID = order.ID, VMTID = order.VMTID, TypeID = type, UID = user.ID, UserName = user.UserName,
                        FullName = user.FullName, Phone = user.Phone, TotalCN = totalCN, ExchangeRate = rate,
                        TotalVND = order.TotalOrder, TotalOrder = order.TotalOrder, CreatedDate = order.CreatedDate,
                        ModifiedDate = order.ModifiedDate, StatusOrder = OrderTTHStatusEnum.ChoXyLy, CountDetail = rows.Count,
                        Photo = images.FirstOrDefault()?.Photo, ListImages = images,
                    };
                    return true;
                }));
        }

        // A DHH order of the products, at the base rate plus the buying fee (1%, at least 10.000đ).
        static Order NewDHH(Store store, User user, OrderWebOtherModel od, List<ItemWebOtherModel> products)
        {
            var order = store.NewOrder(user, OrderEnum.DHH, (int)OrderDHHStatusEnum.ChoDatHang);
            var detail = order.Detail = Detail(store, user, order, od, products);
            detail.FeeBuy = detail.TotalProduct > 0 ? Math.Max(10000, detail.TotalProduct * 0.01m) : 0;
            order.TotalOrder = detail.TotalOrder = detail.TotalProduct + detail.FeeBuy;
            order.Products = Lines(products);
            detail.ListImages = products.Where(p => !string.IsNullOrEmpty(p.Photo)).SelectMany(p => Images(order.ID, 0, p.Photo)).ToList();
            return order;
        }

        static OrderDHHDetailModel Detail(Store store, User user, Order order, OrderWebOtherModel od, List<ItemWebOtherModel> products)
        {
            var stockEnd = int.TryParse(od.StockEndID, out var id) ? id : 0;
            var stock = store.Stocks.FirstOrDefault(s => s.ID == stockEnd);
            var totalCN = products.Sum(p => p.PriceCN * p.Quantity);
            return new OrderDHHDetailModel
            {
                ID = order.ID, OrderType = order.Type, VMTID = order.VMTID, Status = order.Status, Code = od.Code,
                StockEndID = stockEnd, TypeShipID = od.ShipID == 0 ? ShipTypeEnum.TieuChuan : od.ShipID,
                ExchangeRate = store.Rates.ExchangeRate, Quantity = products.Sum(p => p.Quantity),
                TotalProductCN = totalCN, TotalPriceBuyCN = Shop.Yuan(totalCN), TotalProduct = totalCN * store.Rates.ExchangeRate,
                isCheckCount = od.CheckCount, isPaper = od.Paper, isWoodenBox = od.WoodenBox, isAirBubbles = od.AirBubbles,
                isInsurrance = od.Insurrance, CusID = user.ID.ToString(), Customer = user.FullName, Phone = user.Phone,
                Address = user.Address, ToStockName = stock?.StockName ?? "", ToStockPhone = stock?.Phone ?? "",
                ToStockAddress = stock?.Address ?? "", CreateByUID = user.ID,
            };
        }

        static List<OrderDHHDetailProductModel> Lines(List<ItemWebOtherModel> products) =>
            products.Select((p, i) => new OrderDHHDetailProductModel
            {
                ID = i + 1, Name = p.ProductName, Property = p.Properties, Quantity = p.Quantity.ToString(),
                Price = Shop.Yuan(p.PriceCN), Link = p.Link, Note = p.Note, Photo = p.Photo,
            }).ToList();

        static List<ImageWithNoteModel> Images(int orderId, int tthId, string photo) =>
            string.IsNullOrEmpty(photo) ? new() : new() { new ImageWithNoteModel { OrderID = orderId, OrderTTHID = tthId, Photo = photo, STT = 1 } };

        static string Services(OrderWebOtherModel od) => string.Join(", ", new[]
        {
            (od.CheckCount, "Kiểm đếm"), (od.Paper, "Nẹp giấy"), (od.WoodenBox, "Đóng gỗ"),
            (od.AirBubbles, "Quấn bọt khí"), (od.Insurrance, "Bảo hiểm"), (od.OfficialImport, "Chính ngạch"),
        }.Where(s => s.Item1).Select(s => s.Item2));
    }
}

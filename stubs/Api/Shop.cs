// Stand-in for the backend's product search (its bridge to the 1688, Taobao and Tmall
// catalogues), the customer's cart and the reference data of the order forms: a small
// catalogue per site (seed/products.json) searched by keyword a page at a time, where a
// product link opens that product; the exchange rate of each payment type (seed/rates.json)
// and ELVINEX's payment e-mails (seed/emails.json).
using System.Globalization;
using System.Text.RegularExpressions;
using GartaFen.Const.Enum;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;

namespace Stubs.Api
{
    public class Product
    {
        public string ID { get; set; }
        public WebEcommerceEnum Web { get; set; }
        public string Title { get; set; }
        public decimal Price { get; set; }
        public decimal? Sale { get; set; }
        public string ShopID { get; set; }
        public string ShopName { get; set; }
        public string Location { get; set; }
        public List<Property> Properties { get; set; }

        public string Link => Web switch
        {
            WebEcommerceEnum.Alibaba => $"https://detail.1688.com/offer/{ID}.html",
            WebEcommerceEnum.Tmall => $"https://detail.tmall.com/item.htm?id={ID}",
            _ => $"https://item.taobao.com/item.htm?id={ID}",
        };

        public List<string> Images => new() { $"/theme/assets/images/products/{ID}-1.jpg", $"/theme/assets/images/products/{ID}-2.jpg" };

        public ItemResponseModel Item() => new()
        {
            ID = ID, Title = Title, PriceCN = Price, ImageModel = Images[0], CompanyName = ShopName,
            Web = Web.ToString(), Link = Link, ShopID = ShopID, LocationSale = Location,
        };

        public DetailResponseModel Detail(decimal rate) => new()
        {
            ID = ID, Web = Web.ToString(), Link = Link, Title = Title, ImageOrigin = Images,
            PriceCN = Shop.Yuan(Price), PriceSale = Shop.Yuan(Sale ?? Price), PriceVND = Shop.Vnd(Price * rate),
            ShopID = ShopID, ShopName = ShopName, SellerID = ShopID, LocationSale = Location, Stock = "100",
            Properties = Properties.Select((p, i) => new SkuBigType
            {
                pid = (i + 1).ToString(),
                prop_name = p.Name,
                values = p.Values.Select(v => new ValueDetailTaobao { name = v.Name, imageUrl = Images[0] }).ToList(),
            }).ToList(),
            // One SKU for each choice of one value per property, priced with the values' extras.
            AllProducts = Properties
                .Aggregate(new[] { (names: "", extra: 0m) }.AsEnumerable(),
                    (skus, p) => skus.SelectMany(s => p.Values.Select(v => (s.names + $"{p.Name}:{v.Name};", s.extra + v.Extra))))
                .Select((s, i) => new SkuProduct
                {
                    skuid = $"{ID}-{i + 1}", props_names = s.names, props_ids = (i + 1).ToString(), stock = 100,
                    origin_price = Shop.Yuan(Price + s.extra), sale_price = Shop.Yuan((Sale ?? Price) + s.extra),
                }).ToList(),
        };
    }

    public class Property
    {
        public string Name { get; set; }
        public List<PropertyValue> Values { get; set; }
    }

    public class PropertyValue
    {
        public string Name { get; set; }
        public decimal Extra { get; set; }
    }

    public partial class Store
    {
        List<Product> shopProducts;
        List<EmailPaymentModel> shopEmails;

        public List<Product> Products => shopProducts ??= Seed<List<Product>>("products");
        public List<EmailPaymentModel> PaymentEmails => shopEmails ??= Seed<List<EmailPaymentModel>>("emails");
    }

    public static class Shop
    {
        const int PageSize = 4;

        public static string Yuan(decimal amount) => amount.ToString("0.##", CultureInfo.InvariantCulture);

        public static string Vnd(decimal amount) => string.Format(new CultureInfo("vi-VN"), "{0:#,##0đ}", amount);

        // The site a product link belongs to: 1688, taobao or tmall.
        public static string Site(string link) =>
            link == null ? "" : link.Contains("1688.") ? "1688" : link.Contains("tmall.") ? "tmall" : link.Contains("taobao.") ? "taobao" : "";

        public static void MapShop(this WebApplication app)
        {
            var store = app.Services.GetRequiredService<Store>();

            app.MapPost("/api/admin/ecommerce/search-product-one-bound", (SearchRequestModel model) =>
            {
                lock (store)
                {
                    var key = (model.KeyWord ?? "").Trim();
                    var site = Site(key);
                    if (site != "")
                    {
                        var web = site == "1688" ? WebEcommerceEnum.Alibaba : site == "tmall" ? WebEcommerceEnum.Tmall : WebEcommerceEnum.Taobao;
                        var id = Regex.Match(key, @"(?:[?&]id=|offer/)(\d+)").Groups[1].Value;
                        var product = store.Products.FirstOrDefault(p => p.Web == web && p.ID == id);
                        return new RootSearch { Detail = true, Web = web, Product = product?.Detail(store.Rates.ExchangeRate) };
                    }
                    var items = store.Products
                        .Where(p => p.Web == model.Web && key != "" && p.Title.Contains(key, StringComparison.CurrentCultureIgnoreCase))
                        .Skip((Math.Max(model.Page, 1) - 1) * PageSize).Take(PageSize)
                        .Select(p => p.Item()).ToList();
                    return new RootSearch { Detail = false, Web = model.Web, Items = items };
                }
            });

            app.MapPost("/api/admin/ecommerce/detail-product-one-bound", (ProductDetailRequestModel model) =>
            {
                lock (store)
                {
                    var product = store.Products.FirstOrDefault(p => p.ID == model.ItemId);
                    return new RootDetail { Items = product?.Detail(store.Rates.ExchangeRate) };
                }
            });

            app.MapPost("/api/user/add-order-from-mobile", (HttpContext context, List<DetailTempCartModel> model) =>
                context.ForUser(store, user =>
                {
                    foreach (var item in model)
                    {
                        var price = Math.Min(Parse(item.price_origin), Parse(item.price_promotion) is > 0 and var sale ? sale : decimal.MaxValue);
                        var quantity = int.TryParse(item.quantity, out var q) ? q : 1;
                        store.Cart.Add(new CartEntry
                        {
                            UID = user.ID,
                            Item = new OrderTempModel
                            {
                                ID = store.Cart.Select(c => c.Item.ID).DefaultIfEmpty().Max() + 1,
                                Photo = item.image_origin, Name = item.title_origin, Link = item.link_origin, Web = Site(item.link_origin),
                                ShopID = item.shop_id, ShopName = item.shop_name, Property = item.property, Quantity = quantity,
                                TotalCN = price, PriceCN = Yuan(price), TotalVND = price * quantity * store.Rates.ExchangeRate,
                                PriceVND = Vnd(price * quantity * store.Rates.ExchangeRate),
                            },
                        });
                    }
                    return model.Count > 0;
                }));

            app.MapGet("/api/user/get-cart", (HttpContext context) =>
                context.ForUser(store, user => store.Cart.Where(c => c.UID == user.ID).Select(c => c.Item).ToList()));

            app.MapGet("/api/user/delete-cart-temp", (HttpContext context, int TempID) =>
                context.ForUser(store, user => store.Cart.RemoveAll(c => c.UID == user.ID && c.Item.ID == TempID) > 0));

            app.MapGet("/api/other/email-payment-elvinex", () =>
            {
                lock (store)
                {
                    foreach (var email in store.PaymentEmails)
                    {
                        email.CountUse = store.Orders.SelectMany(o => o.PaymentRows).Count(r => r.Email == email.Email);
                    }
                    return store.PaymentEmails;
                }
            });

            app.MapOrderCreate();
        }

        static decimal Parse(string value) =>
            decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var result) ? result : 0;
    }
}

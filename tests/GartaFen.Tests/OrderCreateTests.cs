using AngleSharp.Dom;
using Bunit;
using GartaFen.Data.Model;
using GartaFen.Pages.Account;
using GartaFen.Pages.OrderCreate;
using Microsoft.AspNetCore.Components;
using Stubs.Api;

namespace GartaFen.Tests
{
    // Product search, the cart and the three order forms (DHH, TTH, VCH), against the stub backend.
    public class OrderCreateTests : AppTest
    {
        /// <summary>
        /// The default balance is far above any order made here, so only CartChecksAndRemovals
        /// meets the low-balance path.
        /// </summary>
        User LogInNew(decimal wallet = 50_000_000)
        {
            var user = TestBackend.NewUser(wallet);
            LogIn(user);
            return user;
        }

        static List<Order> OrdersOf(User user)
        {
            // The store is read under its lock, the same lock the wallet top-up takes, and copied
            // with ToList, so assertions see a snapshot rather than the live list.
            lock (TestBackend.Store)
            {
                return TestBackend.Store.Orders.Where(o => o.UID == user.ID).ToList();
            }
        }

        static List<CartEntry> CartOf(User user)
        {
            lock (TestBackend.Store)
            {
                return TestBackend.Store.Cart.Where(c => c.UID == user.ID).ToList();
            }
        }

        /// <summary>
        /// The first match by contained text; throws if no element contains it.
        /// </summary>
        static IElement El<T>(IRenderedComponent<T> cut, string selector, string text) where T : IComponent =>
            cut.FindAll(selector).First(e => e.TextContent.Contains(text));

        IRenderedComponent<SearchPage> Search(string site, string keyword)
        {
            var page = Render<SearchPage>(p => p.Add(x => x.id, site));
            page.WaitForElement("input.form-edit_user__input");
            Type(page, "input.form-edit_user__input", keyword);
            Tap(page, "button.user-form_item__append");
            return page;
        }

        // Opens the product of the link in the search page, picks these values and adds it.
        void AddToCart(string link, params string[] values)
        {
            // Site "2" is used for both the taobao link and the tmall link: a pasted product link
            // opens the product of its own site.
            var page = Search("2", link);
            page.WaitForElement("#detail-images_avatar");
            foreach (var value in values)
            {
                Tap(page, "button", value);
            }
            Tap(page, "button", "Thêm vào giỏ hàng");
            Shows(page, "modal-order-success", "Thêm vào giỏ hàng thành công");
        }

        const string Jacket = "https://item.taobao.com/item.htm?id=652301&spm=a1z10";
        const string Headset = "https://detail.tmall.com/item.htm?id=810701";

        [Fact]
        public void SearchesLoadsMoreAndAddsToCart()
        {
            var user = LogInNew();
            var page = Search("2", "áo");
            // The first page of results holds 4 products; "Xem thêm" loads the fifth.
            page.WaitForAssertion(() => Assert.Equal(4, page.FindAll(".support-card_product").Count));
            Tap(page, "a", "Xem thêm");
            page.WaitForAssertion(() => Assert.Equal(5, page.FindAll(".support-card_product").Count));

            Tap(page, "div.col", "Áo khoác gió nam");
            page.WaitForAssertion(() => Assert.Contains("Thời trang Hàng Châu", page.Markup));
            Tap(page, "button", "Xanh rêu");
            Tap(page, "button", "Thêm vào giỏ hàng"); // no size yet: nothing is added
            Tap(page, "button", "Cỡ XL");
            // 84¥ × 3.650đ = 306.600đ, the unit price of the chosen size.
            Assert.Equal("306.600đ", page.Find(".primary-color.heading-3").TextContent);
            // Button [1] is the + button, which raises the quantity from 1 to 2.
            Tap(page, () => page.FindAll(".detail-information_quantity__button")[1]);
            Tap(page, "button", "Thêm vào giỏ hàng");
            Shows(page, "modal-order-success", "Thêm vào giỏ hàng thành công");
            var item = Assert.Single(CartOf(user)).Item;
            Assert.Equal(("Màu sắc: Xanh rêu; Kích cỡ: Cỡ XL; ", 2, 84m, "taobao"), (item.Property, item.Quantity, item.TotalCN, item.Web));

            // the same word on 1688, picked in the page's list of sites
            Tap(page, "a", "Quay lại");
            // The first site in the page's list is picked; the same keyword then finds 2 products.
            Tap(page, ".feature-item a");
            Tap(page, "button.user-form_item__append");
            page.WaitForAssertion(() => Assert.Equal(2, page.FindAll(".support-card_product").Count));
        }

        // A product link typed in the box, or pasted from another app (the home screen keeps
        // it), opens that product of its own site; an unknown one shows nothing.
        [Theory]
        [InlineData("https://detail.1688.com/offer/710503.html?spm=b2", false, "Balo laptop chống sốc")]
        [InlineData(Headset, true, "Tai nghe bluetooth chính hãng")]
        [InlineData("https://item.taobao.com/item.htm?id=999", false, null)]
        public void ProductLinkOpensThatProduct(string link, bool pasted, string title)
        {
            LogInNew();
            // A pasted link is read from the session; null makes sure a typed link is the only
            // source.
            SessionApp.aclog.UrlPasteLink = pasted ? link : null;
            var page = pasted ? Render<SearchPage>(p => p.Add(x => x.id, "1")) : Search("2", link);
            page.WaitForAssertion(() => Assert.Contains("Quay lại", page.Markup));
            if (title == null)
            {
                page.WaitForAssertion(() => Assert.Empty(page.FindAll("#detail-images_avatar")));
                return;
            }
            page.WaitForAssertion(() => Assert.Contains(title, page.Markup));
            // Opening a pasted link empties UrlPasteLink, so the home screen does not open it
            // again.
            Assert.Empty(SessionApp.aclog.UrlPasteLink);
        }

        IRenderedComponent<Cart> OpenCart()
        {
            var cart = Render<Cart>();
            // The cart waits up to 10 seconds instead of bUnit's default timeout.
            cart.WaitForElement(".cart-content", TimeSpan.FromSeconds(10));
            return cart;
        }

        [Fact]
        public void OrdersOneShopOfTheCart()
        {
            var user = LogInNew();
            AddToCart(Jacket, "Xanh rêu", "Cỡ XL");
            AddToCart(Headset, "Trắng");
            var cart = OpenCart();
            Assert.Equal(2, cart.FindAll(".cart-content").Count);

            // Only shop tb1001 is chosen, so the headset shop stays in the cart after the order.
            Type(cart, "#rb-buy-tb1001", true);
            Tap(cart, () => El(cart, ".cart-content", "Hàng Châu").QuerySelectorAll(".product-item_quantity__button")[1]);
            Type(cart, "#cart-list_01-tb1001 input.product-item_quantity__input", 3); // typed over the 2 of the + button
            // 3 × 84¥ × 3.650đ = 919.800đ, before the buying fee.
            Assert.Contains("919.800 (VNĐ)", El(cart, ".cart-content", "Hàng Châu").QuerySelector(".cart-total").TextContent);
            Type(cart, "#checkBoxExample01-tb1001", true);
            Type(cart, "#checkBoxExample05-tb1001", true);
            // These two radios give warehouse 2 and priority shipping, which the page shows as
            // "HCM - Ưu Tiên".
            Tap(cart, "#checkRadioExample02-tb1001");
            Tap(cart, "#checkRadioExample13-tb1001");
            Assert.Contains("HCM - Ưu Tiên", cart.Markup);
            Tap(cart, "a", "Đặt hàng");
            cart.WaitForElement(".card-footer_buttons button");
            Tap(cart, ".card-footer_buttons button");
            Shows(cart, "modal-order-success", "Tạo đơn hàng thành công");

            // 3 × 84¥ at 3.650đ, and the buying fee of at least 10.000đ, as the page showed
            Assert.Contains("929.800 (VNĐ)", cart.Find(".card-footer_total").TextContent);
            var order = Assert.Single(OrdersOf(user));
            Assert.Equal(("DHH", 2, 929_800m), (order.Type.ToString(), order.Status, order.TotalOrder)); // 2: Chờ đặt hàng
            Assert.Equal(("Thời trang Hàng Châu", "taobao"), (order.ShopName, order.Website));
            Assert.Equal((2, "UuTien", true, true, false), (order.Detail.StockEndID, order.Detail.TypeShipID.ToString(),
                order.Detail.isCheckCount, order.Detail.isInsurrance, order.Detail.isPaper));
            Assert.Equal(("3", "84"), (order.Products.Single().Quantity, order.Products.Single().Price));
            Assert.Equal("Tai nghe bluetooth chính hãng", CartOf(user).Single().Item.Name);

            Tap(cart, "#modal-order-success button", "Đóng");
            // After the dialog is closed, the cart reloads without the ordered shop.
            cart.WaitForAssertion(() => Assert.Single(cart.FindAll(".cart-content")));
        }

        // Ordering nothing (a chosen item set to 0), ordering with too little money, and
        // removing an item and a whole shop from the cart.
        [Fact]
        public void CartChecksAndRemovals()
        {
            // 100.000đ is below the jacket's 306.600đ alone, so ordering offers "Nạp tiền" in
            // place of the order button.
            var user = LogInNew(wallet: 100_000);
            AddToCart(Jacket, "Đen", "Cỡ L");
            AddToCart(Headset, "Đen");
            AddToCart(Headset, "Trắng");
            var cart = OpenCart();
            Type(cart, "#rb-buy-tb1001", true);
            Tap(cart, "a", "Đặt hàng");
            cart.WaitForAssertion(() => Assert.Equal("Nạp tiền", cart.Find(".card-footer_buttons a:last-child").TextContent.Trim()));

            lock (TestBackend.Store)
            {
                // The balance is changed straight in the store; going back and ordering again
                // reads it anew.
                user.Wallet = 50_000_000; // topped up
            }
            Tap(cart, "a", "Quay lại");
            Tap(cart, "a", "Đặt hàng");
            cart.WaitForElement(".card-footer_buttons button");
            // With no index, the first quantity input is set to 0: a chosen shop with nothing to
            // buy is refused and no order is made.
            Type(cart, "input.product-item_quantity__input", 0);
            Tap(cart, ".card-footer_buttons button");
            Shows(cart, "modal-fail", "Vui lòng chọn sản phẩm cần mua");
            Assert.Empty(OrdersOf(user));

            Tap(cart, "a", "Quay lại");
            // This removes only the jacket item; the two headsets are left, so the cart goes from
            // 3 entries to 2.
            Tap(cart, () => El(cart, ".cart-content", "Hàng Châu").QuerySelector(".product-item_actions button"));
            Assert.Equal("Xóa sản phẩm?", cart.Find("#modal-confirm .heading-3").TextContent);
            Tap(cart, "#modal-confirm button.button-gradient_green");
            cart.WaitForAssertion(() => Assert.Equal(2, CartOf(user).Count));
            // The shop button removes every item of that shop at once, which empties the cart.
            Tap(cart, () => El(cart, ".cart-content", "Thâm Quyến").QuerySelector(".cart-action_collapse button"));
            Tap(cart, "#modal-confirm button.button-gradient_green");
            Shows(cart, "modal-success", "Thành công");
            Assert.Empty(CartOf(user));
        }
        /// <summary>
        /// Fills the card at this index; the link id is card + 1, so each card gets its own link.
        /// </summary>
        void DHHProduct(IRenderedComponent<DHH> page, int card, string name, string price)
        {
            Type(page, "input[placeholder='Tên sản phẩm']", name, card);
            Type(page, "input[placeholder='Thuộc tính']", "Màu đen", card);
            Type(page, "input[placeholder='Nhập đơn giá SP (¥)']", price, card);
            Type(page, "input[placeholder='Link sản phẩm']", $"https://item.taobao.com/item.htm?id={card + 1}", card);
        }

        [Fact]
        public void CreatesDHHOrderOfTwoProducts()
        {
            var user = LogInNew();
            var page = Render<DHH>();
            page.WaitForElement("input[placeholder='Tên sản phẩm']");
            DHHProduct(page, 0, "Đèn bàn LED", "35.5");
            Tap(page, "button.support-inner_add");
            DHHProduct(page, 1, "Ốp điện thoại", "12");
            // Button [3] is the + of the second card: two buttons per card. It makes the second
            // product's quantity 2.
            Tap(page, () => page.FindAll(".detail-information_quantity__button")[3]);
            Tap(page, "label", "Kiểm đếm");
            Type(page, "#checkbox-accept", true);
            // (35,5 + 2 × 12)¥ at 3.650đ, and the buying fee of at least 10.000đ
            page.WaitForAssertion(() => Assert.Contains("227.175 VNĐ", page.Find(".card-footer_buttons button").TextContent));
            Tap(page, ".card-footer_buttons button");
            Shows(page, "modal-order-success", "Tạo đơn hàng thành công");

            var order = Assert.Single(OrdersOf(user));
            Assert.Equal(("DHH", 2, 227_175m, 10_000m), (order.Type.ToString(), order.Status, order.TotalOrder, order.Detail.FeeBuy));
            Assert.Equal((1, "TieuChuan", true, "Kho Hà Nội", "taobao"), (order.Detail.StockEndID, order.Detail.TypeShipID.ToString(),
                order.Detail.isCheckCount, order.Detail.ToStockName, order.Website));
            Assert.Equal(new[] { ("Đèn bàn LED", "1", "35.5"), ("Ốp điện thoại", "2", "12") },
                order.Products.Select(p => (p.Name, p.Quantity, p.Price)));
        }

        // Ordering waits for the terms to be accepted; with the warehouse unticked (the boxes
        // answer the keyboard) the page asks for one; another warehouse goes with the order.
        [Fact]
        public void DHHNeedsAcceptanceAndAWarehouse()
        {
            var user = LogInNew();
            var page = Render<DHH>();
            page.WaitForElement("input[placeholder='Tên sản phẩm']");
            DHHProduct(page, 0, "Đèn bàn LED", "35.5");
            // The order button stays gray until the terms are accepted.
            page.WaitForElement(".card-footer_buttons button.button-background_gray");
            Type(page, "#checkbox-accept", true);
            // Index 6 is the warehouse box that is ticked by default; unticking it leaves the
            // order without a warehouse.
            Type(page, ".lookup-checkbox_item__input", false, 6);
            Tap(page, ".card-footer_buttons button");
            Shows(page, "modal-fail", "Vui lòng chọn kho nhận hàng");
            Assert.Empty(OrdersOf(user));

            Tap(page, "label", "HCM - Ưu Tiên");
            Tap(page, ".card-footer_buttons button");
            Shows(page, "modal-order-success", "Tạo đơn hàng thành công");
            var order = Assert.Single(OrdersOf(user));
            Assert.Equal((2, "UuTien"), (order.Detail.StockEndID, order.Detail.TypeShipID.ToString()));
        }

        void PaymentType(IRenderedComponent<TTH> page, string type)
        {
            page.WaitForElement(".template-select");
            Tap(page, ".template-select_dropdown--choose", type);
        }

        [Fact]
        public void CreatesTTHRequestOfTwoBankTransfers()
        {
            var user = LogInNew();
            var page = Render<TTH>();
            // the type, changed after a second request is added, is that of both
            PaymentType(page, "Alipay Trung Quốc");
            Tap(page, "button.support-inner_border");
            PaymentType(page, "Chuyển khoản ngân hàng");
            Type(page, "input[placeholder='Nhập số tệ']", "1000");
            Type(page, "input[placeholder^='Tên ngân hàng']", "ICBC, 6222 0001, Lý Minh");
            Type(page, "input[placeholder='Nội dung chuyển khoản']", "Tiền hàng đơn 1");
            Type(page, "input[placeholder='Nhập số tệ']", "500.5", 1);
            Type(page, "#checkbox-accept", true);
            // 1.500,5¥ at the bank transfer rate, 3.690đ
            page.WaitForAssertion(() => Assert.Contains("5.536.845đ", page.Find(".card-footer_detail").TextContent));
            Tap(page, ".card-footer_buttons button");
            // The second request still lacks its bank details, so nothing is created.
            Shows(page, "modal-warning", "Vui lòng nhập đủ thông tin");
            Assert.Empty(OrdersOf(user));

            Type(page, "input[placeholder^='Tên ngân hàng']", "BOC, 6216 0002, Trương Vĩ", 1);
            Type(page, "input[placeholder='Nội dung chuyển khoản']", "Tiền hàng đơn 2", 1);
            Tap(page, ".card-footer_buttons button");
            Shows(page, "modal-order-success", "Tạo đơn hàng thành công");
            var order = Assert.Single(OrdersOf(user));
            // 1000¥ × 3.690 = 3.690.000đ and 500,5¥ × 3.690 = 1.846.845đ, one row each.
            Assert.Equal(("TTH", 1, 5_536_845m), (order.Type.ToString(), order.Status, order.TotalOrder)); // 1: Chờ xử lý
            Assert.Equal((1500.5m, 3690m, 2), (order.Tth.TotalCN, order.Tth.ExchangeRate, order.Tth.CountDetail));
            Assert.Equal(new[] { (1000m, 3_690_000m, "ICBC, 6222 0001, Lý Minh", "Tiền hàng đơn 1"), (500.5m, 1_846_845m, "BOC, 6216 0002, Trương Vĩ", "Tiền hàng đơn 2") },
                order.PaymentRows.Select(r => (r.AmountCN, r.AmountVND, r.BankName, r.BankContent)));
        }

        // Each payment type asks for its own details: an ELVINEX e-mail to pay through, or the
        // Alipay account and its holder.
        [Theory]
        [InlineData("Ủy quyền", null, "modal-warning", "Vui lòng chọn email thanh toán")]
        [InlineData("Ủy quyền", "thanhtoan2@elvinex.example", "modal-order-success", "Tạo đơn hàng thành công")]
        [InlineData("Alipay Trung Quốc", null, "modal-warning", "Vui lòng nhập đủ thông tin")]
        [InlineData("Alipay Việt Nam", "6228 1234", "modal-order-success", "Tạo đơn hàng thành công")]
        public void TTHAsksForTheDetailsOfItsType(string type, string detail, string modal, string message)
        {
            var user = LogInNew();
            var page = Render<TTH>();
            PaymentType(page, type);
            Type(page, "input[placeholder='Nhập số tệ']", "200");
            // An "Ủy quyền" request picks one of the listed e-mails; the Alipay types take an
            // account number and its holder.
            if (detail != null && type == "Ủy quyền")
            {
                Tap(page, ".template-select_dropdown--choose", detail);
            }
            else if (detail != null)
            {
                Type(page, "input[placeholder='Số tài khoản']", detail);
                Type(page, "input[placeholder='Chủ tài khoản']", "Lý Minh");
            }
            Type(page, "#checkbox-accept", true);
            page.WaitForElement(".card-footer_buttons button.button-gradient_green");
            Tap(page, ".card-footer_buttons button");
            Shows(page, modal, message);
            var row = OrdersOf(user).SingleOrDefault()?.PaymentRows.Single();
            // On a refused request there is no order, so null is compared with the null detail of
            // that row.
            Assert.Equal(detail, row?.Email ?? row?.BankNumber);
        }

        [Fact]
        public void CreatesVCHRequestOfTwoParcels()
        {
            var user = LogInNew();
            var page = Render<VCH>();
            page.WaitForElement("input[placeholder='Nhập MÃ VẬN ĐƠN']");
            // The second parcel is added first, so the fields with index 1 exist when typed into.
            Tap(page, "button", "Gộp thêm yêu cầu khác");
            Type(page, "input[placeholder='Nhập MÃ VẬN ĐƠN']", "YT7788001");
            Type(page, "input[placeholder='Nhập tên sản phẩm']", "Quần áo");
            Type(page, "input[placeholder='Nhập đơn giá SP (¥)']", "300");
            Tap(page, "label", "Bảo hiểm");
            Type(page, "input[placeholder='Nhập MÃ VẬN ĐƠN']", "SF1234567", 1);
            Type(page, "input[placeholder='Nhập tên sản phẩm']", "Sách", 1);
            // The second "HCM - Ưu Tiên" label belongs to the second parcel; the first parcel
            // keeps the default Hà Nội warehouse.
            Tap(page, () => page.FindAll("label").Where(l => l.TextContent.Contains("HCM - Ưu Tiên")).ElementAt(1));
            Type(page, "#checkbox-accept", true);
            Tap(page, ".card-footer_buttons button");
            Shows(page, "modal-order-success", "Tạo đơn hàng thành công");

            var orders = OrdersOf(user);
            // Each parcel becomes its own order, both with status 1.
            Assert.Equal(new[] { ("VCH", 1), ("VCH", 1) }, orders.Select(o => (o.Type.ToString(), o.Status))); // 1: Chờ nhập kho
            // The second parcel picked no service, so Services is the empty string.
            Assert.Equal(new[] { ("YT7788001", "Bảo hiểm", "Kho Hà Nội", "TieuChuan"), ("SF1234567", "", "Kho Sài Gòn", "UuTien") },
                orders.Select(o => (o.Parcel.CodeBill, o.Parcel.Services, o.Parcel.StockEndName, o.Detail.TypeShipID.ToString())));
            Assert.Equal(("Quần áo", "300"), (orders[0].Products.Single().Name, orders[0].Products.Single().Price));
        }

        // Insured or counted goods need their price; every parcel needs a warehouse.
        [Fact]
        public void VCHNeedsPricesOfInsuredGoodsAndAWarehouse()
        {
            var user = LogInNew();
            var page = Render<VCH>();
            page.WaitForElement("input[placeholder='Nhập MÃ VẬN ĐƠN']");
            Type(page, "input[placeholder='Nhập MÃ VẬN ĐƠN']", "YT7788002");
            Type(page, "input[placeholder='Nhập tên sản phẩm']", "Quần áo");
            Tap(page, "label", "Kiểm đếm");
            Type(page, "#checkbox-accept", true);
            Tap(page, ".card-footer_buttons button");
            // "Kiểm đếm" without a unit price is refused before the warehouse is checked.
            Shows(page, "modal-fail", "Vui lòng nhập SỐ LƯỢNG và ĐƠN GIÁ");

            Type(page, "input[placeholder='Nhập đơn giá SP (¥)']", "300");
            // Index 0 is the first parcel's default warehouse box; with it unticked the next
            // refusal is about the warehouse.
            Type(page, ".lookup-checkbox_item__input", false, 0);
            Tap(page, ".card-footer_buttons button");
            Shows(page, "modal-fail", "Vui lòng chọn KHO nhận hàng");
            Assert.Empty(OrdersOf(user));
        }
    }
}

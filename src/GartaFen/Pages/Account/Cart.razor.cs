/*
 * Cart page that loads the signed-in user's cart items, groups them by shop into per-shop shipping
 * entries, and recomputes item and order totals whenever quantities or selections change. After
 * the first render it imports a JS module, fetches the account and builds the lists through
 * LoadCart. Every later handler changes the shared pr list (items) and ods list (per-shop options)
 * and then calls Price_VND to refresh TotalOrder and Feebuy. Deletions take two steps: Delete
 * records the target and opens a confirm modal, then Delete_Temp or Delete_ShopTemp acts on it.
 * SubmitOrder checks the selection, receiving stores and wallet balance before sending both lists.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using GartaFen.Shared;
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using GartaFen.Const.Enum;
using GartaFen.Const;
using GartaFen.Data;
using GartaFen.Data.Model.Response;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model;
using GartaFen.Shared.Component;

namespace GartaFen.Pages.Account
{
    [Layout(typeof(LayoutNonHeadNonFooter))]
    [Route("/gio-hang")]
    public partial class Cart : ComponentBase
    {
        [Inject] private IServices api { get; set; }

        /// <summary>
        /// Replaced on first render by the imported JS module; every modal call goes through it, so
        /// no handler that opens a modal should run before that render.
        /// </summary>
        private Lazy<IJSObjectReference> tt = new Lazy<IJSObjectReference>();

        private UserModel aclog = new UserModel();

        int tab_active = 1;

        List<Shop> ListShop = new List<Shop>();

        List<OrderTempModel> pr = new List<OrderTempModel>();

        List<OrderWebOtherModel> ods = new List<OrderWebOtherModel>();
        private bool isLoading = true;

        /// <summary>
        /// Amount due for the checked items: the goods share scaled by the session deposit rate,
        /// plus the full purchase fee.
        /// </summary>
        private decimal TotalOrder;

        private decimal Feebuy;

        async Task ChangeTab(int tab)
        {
            tab_active = tab;
            aclog = await api.Get_Account();
            StateHasChanged();
        }

        /// <summary>
        /// Redirects home when the stored session is empty or missing, or when reading secure
        /// storage throws.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            try
            {
                if (string.IsNullOrEmpty(await SecureStorage.GetAsync("session")))
                {
                    NavigationManager.NavigateTo("/", false, false);
                }
            }
            catch (Exception ex)
            {
                NavigationManager.NavigateTo("/", false, false);
            }
        }

        [Inject]
        private IJSRuntime JS { get; set; }

        string Content = "", Id_delete = "", Content_delete = "";


        bool Shop_delete = true;

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // The JS module and account load happen here rather than in OnInitializedAsync
                // because JS interop needs a rendered page.
                this.tt = new Lazy<IJSObjectReference>(await
                    this.JS.InvokeAsync<IJSObjectReference>("import", new object?[] { "/dev.js" })
                );
                var login = await api.Get_Account();
                aclog = login;
                await LoadCart();
                isLoading = false;

                StateHasChanged();
            }
        }


        /// <summary>
        /// Rebuilds all three lists from the server cart, so any local quantity or check changes
        /// are discarded.
        /// </summary>
        async Task LoadCart()
        {
            ods = new List<OrderWebOtherModel>();
            ListShop = new List<Shop>();
            pr = new List<OrderTempModel>();
            var List_Cart = await api.Get_Cart();

            pr = List_Cart;

            // Items whose ShopID is the literal "tmall_" take their shop name as ShopID, which
            // splits them into one group per shop name below.
            pr.Where(n => n.ShopID == "tmall_").ToList().ForEach(n =>
            {
                n.ShopID = n.ShopName;
            });

            // Creates one Shop and one OrderWebOtherModel per distinct ShopID, using the name from
            // that shop's first item.
            foreach (var item in pr)
            {
                Shop shop = new Shop();
                if (ListShop.Where(n => n.shopID == item.ShopID).FirstOrDefault() == null)
                {
                    shop.shopID = item.ShopID;
                    shop.shopName = item.ShopName;

                    ListShop.Add(shop);

                    OrderWebOtherModel od = new OrderWebOtherModel();

                    // With no positive session StoreID, StockEndID stays empty and SubmitOrder
                    // refuses the order until SelectStoreEnd sets it.
                    if (GartaFen.Data.Model.SessionApp.aclog.StoreID > 0)
                    {
                        od.StockEndID = GartaFen.Data.Model.SessionApp.aclog.StoreID.ToString();
                    }
                    od.ShopID = item.ShopID;
                    od.ShopName = item.ShopName;
                    od.ShipID = ShipTypeEnum.TieuChuan;
                    ods.Add(od);
                }
            }
        }

        async Task Change_Quantity(int t, int id)
        {
            if (t == 1)
            {
                pr.Where(n => n.ID == id).ToList().ForEach(n =>
                {
                    n.Quantity++;
                });
            }
            else
            {
                pr.Where(n => n.ID == id).ToList().ForEach(n =>
                {
                    n.Quantity--;
                });

                // A decrement below one is undone by setting the quantity back to 1, so quantities
                // never drop under 1 here.
                if (pr.Where(n => n.ID == id).FirstOrDefault().Quantity <= 0)
                {
                    pr.Where(n => n.ID == id).ToList().ForEach(n =>
                    {
                        n.Quantity = 1;
                    });
                }
            }
            await Price_VND(id);
        }

        /// <summary>
        /// Passing a shop with ProID 0 sets the flag on all of that shop's items; any other call
        /// matches a single item by ID.
        /// </summary>
        async Task CheckBy(Shop shopId, bool CheckBuy, int ProID)
        {
            if (shopId != null && ProID == 0)
            { // Check toàn bộ shop
                pr.Where(n => n.ShopID == shopId.shopID).ToList().ForEach(n =>
                {
                    n.CheckBuy = CheckBuy;
                });
            }
            else
            {//Check riêng lẻ từng sản phẩm
                pr.Where(n => n.ID == ProID).ToList().ForEach(n =>
                {
                    n.CheckBuy = CheckBuy;
                });
            }
            await Price_VND(0);
        }

        /// <summary>
        /// Recomputes one item's VND total when id is non-zero, then always recomputes the order
        /// total and fee from all checked items.
        /// </summary>
        async Task Price_VND(int id = 0)
        {
            decimal _tygia = GartaFen.Data.Model.SessionApp.aclog.ExchangeRate;
            if (id != 0)
            {
                // Item total is rate × TotalCN × Quantity: rate 3500, TotalCN 10 and quantity 2
                // give 70000, formatted for vi-VN as "70.000đ".
                decimal _tongcn = _tygia * pr.Where(n => n.ID == id).FirstOrDefault().TotalCN;
                _tongcn = _tongcn * pr.Where(n => n.ID == id).FirstOrDefault().Quantity;
                string vnd = String.Format(new System.Globalization.CultureInfo("vi-VN"), "{0:#,##0đ}", _tongcn);
                pr.Where(n => n.ID == id).ToList().ForEach(n =>
                {
                    n.TotalVND = _tongcn;
                });
                pr.Where(n => n.ID == id).ToList().ForEach(n =>
                {
                    n.PriceVND = vnd;
                });
            }

            // Only checked items count, using their stored TotalVND, so an item never priced by
            // this method keeps whatever total it arrived with.
            TotalOrder = pr.Where(n => n.CheckBuy == true).ToList().Sum(n => n.TotalVND);

            Feebuy = 0;
            // The fee is 1% of the goods total with a floor of 10000: goods of 500000 give 5000,
            // so the fee is 10000; goods of 2000000 give 20000.
            if (TotalOrder > 0)
            {
                Feebuy = 10000;
                decimal _fee = TotalOrder * (decimal)0.01;
                if (_fee > Feebuy)
                {
                    Feebuy = _fee;
                }
                TotalOrder += Feebuy;
            }

            // Taking the fee back out and scaling only the goods by Deposit: goods 500000, fee
            // 10000, Deposit 0.7 give 350000 + 10000 = 360000. With nothing checked the result is
            // 0.
            TotalOrder = (TotalOrder - Feebuy) * GartaFen.Data.Model.SessionApp.aclog.Deposit + Feebuy;
        }

        /// <summary>
        /// Same clamp as Change_Quantity, but it works on the item object passed in and re-renders
        /// at the end.
        /// </summary>
        async Task Quanlity(OrderTempModel pro, bool add)
        {
            if (add)
            {
                pro.Quantity += 1;
            }
            else
            {
                pro.Quantity -= 1;
            }

            if (pro.Quantity <= 0)
            {
                pro.Quantity = 1;
            }
            await Price_VND(pro.ID);
            StateHasChanged();
        }

        /// <summary>
        /// Only acts on tab 1. It stores the target ID and whether it is a shop, which the confirm
        /// modal's chosen delete method reads afterwards.
        /// </summary>
        async Task Delete(string Id, bool type_shop)
        {
            if (tab_active == 1)
            {
                Id_delete = Id;
                Shop_delete = type_shop;
                if (type_shop)
                {
                    Content_delete = "Xóa tất cả sản phẩm trong SHOP?";
                }
                else
                {
                    Content_delete = "Xóa sản phẩm?";
                }
                await tt.Value.InvokeVoidAsync("openModal", "modal-confirm");
            }
        }
        async Task Delete_Temp()
        {
            // Id_delete holds an item ID here; in Delete_ShopTemp it holds a ShopID instead.
            var delete = await api.Delete_Cart(Id_delete.ToInt());

            if (delete)
            {
                pr = pr.Where(n => n.ID != Id_delete.ToInt()).ToList();
                await Price_VND();
                // Keeps the session cart count in step with the local list after a confirmed
                // server delete.
                GartaFen.Data.Model.SessionApp.aclog.CartCount = pr.Count;
            }
            else
            {
                Content = "Không thành công, vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }

        }

        /// <summary>
        /// Deletes the shop's items one by one; items whose server delete fails stay in pr, while
        /// the shop's ods entry is removed.
        /// </summary>
        async Task Delete_ShopTemp()
        {
            foreach (var item in pr.Where(n => n.ShopID == Id_delete).ToList())
            {
                var delete = await api.Delete_Cart(item.ID);
                if (delete)
                {
                    pr = pr.Where(n => n.ID != item.ID).ToList();
                    GartaFen.Data.Model.SessionApp.aclog.CartCount = pr.Count;
                }
            }

            ods = ods.Where(n => n.ShopID != Id_delete).ToList();


            await Price_VND();
            Content = "Thành công";
            await tt.Value.InvokeVoidAsync("openModal", "modal-success");
        }

        bool Check_all = false;

        /// <summary>
        /// Toggles a single flag for all items, so a click after partly checking items flips
        /// everything to the opposite of the last CheckAll state.
        /// </summary>
        async Task CheckAll()
        {
            Check_all = !Check_all;
            pr.ForEach(n =>
            {
                n.CheckBuy = Check_all;
            });
            await Price_VND();
            StateHasChanged();
        }

        async Task UnCheckAll()
        {
            Check_all = false;
            pr.ForEach(n =>
            {
                n.CheckBuy = Check_all;
            });
            await Price_VND();
            StateHasChanged();
        }

        [Inject] private NavigationManager NavigationManager { get; set; }

        /// <summary>
        /// Choosing a receiving store sets StockEndID to "1" or "2" and resets the shipping type to
        /// TieuChuan.
        /// </summary>
        void SelectStoreEnd(OrderWebOtherModel od, bool hanoi)
        {
            if (hanoi)
            {
                od.StockEndID = "1";
            }
            else
            {
                od.StockEndID = "2";
            }
            od.ShipID = ShipTypeEnum.TieuChuan;
            StateHasChanged();
        }

        void SelectShip(OrderWebOtherModel od, ShipTypeEnum type)
        {
            od.ShipID = type;
            StateHasChanged();
        }

        bool button_loading = false;

        /// <summary>
        /// The loading flag is set and rendered before the awaits so the button shows progress, and
        /// it is cleared after the try/catch on every path.
        /// </summary>
        async Task SubmitOrder()
        {
            button_loading = true;
            StateHasChanged();
            try
            {
                bool check = true;

                CartModel cartmd = new CartModel();
                cartmd.Od = ods;
                // Both full lists are sent, unchecked items included; the CheckBuy flag on each
                // item carries the selection.
                cartmd.Pr = pr;

                if (pr.Where(n => n.CheckBuy == true).ToList().Count == 0 || pr.Where(n => n.CheckBuy == true).ToList().Sum(n => n.Quantity) == 0)
                {
                    check = false;
                    Content = "Vui lòng chọn sản phẩm cần mua";
                    await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                }

                foreach (var item in pr.Where(n => n.CheckBuy == true).ToList())
                {
                    // Only shops that have a checked item are checked for a receiving store; the
                    // first one without a store stops the loop with one message.
                    OrderWebOtherModel od = ods.Where(n => n.ShopID == item.ShopID).FirstOrDefault();

                    if (od != null && string.IsNullOrEmpty(od.StockEndID))
                    {
                        check = false;
                        Content = "Vui lòng chọn kho nhận hàng";
                        await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                        break;
                    }
                }

                if (check)
                {
                    // The wallet balance comes from the page's account while the total was built
                    // from the session account's rate and deposit.
                    if (aclog.AmountLeftWallet < TotalOrder)
                    {
                        Content = "Vui lòng nạp thêm tiền để đặt hàng";
                        await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                    }
                    else if (await api.Add_Order_Temp(cartmd))
                    {
                        Content = "Tạo đơn hàng thành công";
                        await tt.Value.InvokeVoidAsync("openModal", "modal-order-success");
                    }
                    else
                    {
                        Content = "Không thành công, vui lòng thử lại";
                        await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                    }
                }
            }
            catch (Exception ex)
            {
                Content = "Không thành công, vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }
            button_loading = false;
            StateHasChanged();
        }

        /// <summary>
        /// Either goes to the order list or clears the totals, reloads the cart from the server and
        /// returns to tab 1 with a fresh account.
        /// </summary>
        async Task SuccessOrder(bool viewod)
        {
            if (viewod)
            {
                NavigationManager.NavigateTo($"/danh-sach-don-hang", false, false);
            }
            else
            {
                TotalOrder = Feebuy = 0;
                await LoadCart();
                await ChangeTab(1);
            }
            StateHasChanged();
        }

        /// <summary>
        /// Holds the ID and display name used to group items by shop in the view.
        /// </summary>
        private class Shop
        {
            public string shopID { get; set; }

            public string shopName { get; set; }
        }
    }
}

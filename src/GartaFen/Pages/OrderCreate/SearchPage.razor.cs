/*
 * Lets a user search products on the source sites offered by the footer chooser, open one result's
 * detail, pick its property values and quantity, and add that SKU to the cart. All state lives on
 * the component: PageSearch decides whether BuildRenderTree draws the search view or the detail
 * view, SearchModel and ListPro hold the keyword, next page and accumulated results, and Pr, Qty
 * and the Acctive flags on Pr.Properties hold the product being configured. TimKiem either appends
 * a page of results or, when the service answers with a single product, switches straight to the
 * detail view; ViewDetail flips between the two views and loads a product by id. AddCart turns the
 * selected values into one cart line, sends it through IServices, and reports the outcome through
 * modals opened in the JS module imported on first render. The render tree is written by hand with
 * fixed sequence numbers, so every markup change must keep each number unique and stable.
 */
using GartaFen.Const;
using GartaFen.Const.Enum;
using GartaFen.Data;
using GartaFen.Data.Model;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;
using GartaFen.Shared;
using GartaFen.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Options;
using Microsoft.JSInterop;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace GartaFen.Pages.OrderCreate
{
    /// <summary>
    /// The optional id route segment picks the starting site in OnAfterRenderAsync; without it, Web
    /// keeps the default value of WebEcommerceEnum.
    /// </summary>
    [Layout(typeof(LayoutNonHeadNonFooter))]
    [Route("/tim-kiem/{id?}")]
    public class SearchPage : ComponentBase
    {
        [Parameter] public string id { get; set; }
        [Inject] private IServices api { get; set; }
        /// <summary>
        /// Replaced on first render with the module imported from app.js; OnAfterRenderAsync calls
        /// its handleSliderDetailImages function after every render.
        /// </summary>
        Lazy<IJSObjectReference> file = new();
        /// <summary>
        /// Replaced on first render with the module imported from dev.js; AddCart calls its
        /// openModal function with the id of the modal to show.
        /// </summary>
        Lazy<IJSObjectReference> tt = new();
        /// <summary>
        /// The selected site. OnAfterRenderAsync, ChangeWeb and the detail branch of TimKiem always
        /// set it together with SearchModel.Web. AddCart tests Web while RenderDetail tests
        /// SearchModel.Web, so any new code that changes one must change the other too.
        /// </summary>
        WebEcommerceEnum Web { get; set; }
        /// <summary>
        /// True draws the search view, false the detail view. ViewDetail and TimKiem negate it
        /// instead of assigning it, so each caller relies on the view it runs from: result cards
        /// and search buttons from the search view, the back link from the detail view.
        /// </summary>
        private bool PageSearch { get; set; } = true;
        /// <summary>
        /// Starts true, so the first render shows the Loading component until the first pass of
        /// OnAfterRenderAsync clears it.
        /// </summary>
        private bool isLoading = true;
        /// <summary>
        /// Results gathered across every page fetched for the current keyword. TimKiem appends to
        /// it, and it is replaced with a new empty list when the keyword or the site changes.
        /// </summary>
        List<ItemResponseModel> ListPro = new List<ItemResponseModel>();
        /// <summary>
        /// Carries KeyWord, Page and Web to SearchProduction. Page is the next page to request, not
        /// the page already shown.
        /// </summary>
        SearchRequestModel SearchModel = new SearchRequestModel();
        ProductDetailRequestModel Detail = new ProductDetailRequestModel();
        /// <summary>
        /// Product shown in the detail view. RenderDetail treats a missing or empty ID as "no
        /// product", so replacing it with a new DetailResponseModel shows Loading or NoData
        /// depending on isLoading.
        /// </summary>
        DetailResponseModel Pr = new DetailResponseModel();
        /// <summary>
        /// Quantity for the selected SKU. AddCart sends its string form, and ViewDetail and TimKiem
        /// reset it to 1 whenever another product is opened.
        /// </summary>
        int Qty = 1;
        /// <summary>
        /// Keyword whose results ListPro currently holds. TimKiem compares it with
        /// SearchModel.KeyWord to tell a new search (page back to 1, list cleared) from a load-more
        /// call (same keyword, next page appended).
        /// </summary>
        string SearchOld = "";
        /// <summary>
        /// Message text shown in the order-success modal and passed to PopupNotification; AddCart
        /// sets it before opening a modal.
        /// </summary>
        string Content = "";
        /// <summary>
        /// Toggles between the views. A result card passes its item ID, so the product is fetched
        /// and shown. The back link passes an empty string: the fetch is skipped, Pr stays empty
        /// and the search view returns with ListPro untouched, so the earlier list reappears as it
        /// was. GiaThuocTinhCuoi and Qty are reset so the SKU price and quantity of the previous
        /// product do not carry over.
        /// </summary>
        private async Task ViewDetail(string item_id)
        {

            ThuocTinhCuoiCung1688 = false;
            GiaThuocTinhCuoi = 0;
            Qty = 1;
            PageSearch = !PageSearch;
            Detail.Web = SearchModel.Web;
            Pr = new DetailResponseModel();
            if (!string.IsNullOrEmpty(item_id))
            {
                Detail.ItemId = item_id;
                // Blazor re-renders when a click handler first yields, so setting the flag before
                // the await makes the detail view show Loading while ProductionDetail runs.
                isLoading = true;
                var data = await api.ProductionDetail(Detail);

                // A response is accepted only when Items is present and has a non-empty ID;
                // otherwise Pr stays empty and RenderDetail shows NoData once isLoading is
                // cleared.
                if (data.Items != null && !string.IsNullOrEmpty(data.Items.ID))
                {
                    Pr = data.Items;
                }
            }
            isLoading = false;

            StateHasChanged();

        }
        /// <summary>
        /// On first render it imports both JS modules, picks the site from the route, and copies it
        /// into SearchModel. If a link is stored in SessionApp.aclog.UrlPasteLink, it runs a search
        /// with that link as keyword. State changed inside OnAfterRenderAsync does not trigger a
        /// render on its own, so the first pass ends with an explicit StateHasChanged to drop the
        /// Loading state.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                await Microsoft.Maui.Storage.SecureStorage.GetAsync("session");
                file = new(await JS.InvokeAsync<IJSObjectReference>("import", "/theme/assets/js/app.js"));
                tt = new(await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js"));

                if (!string.IsNullOrEmpty(id))
                {
                    // The value from ToInt is cast straight to the enum, so it must equal a
                    // member's numeric value; a C# enum cast accepts a number with no matching
                    // member without throwing.
                    Web = (WebEcommerceEnum)id.ToInt(1);
                }

                SearchModel.Web = Web;
                // TimKiem clears UrlPasteLink before it searches, so this branch runs at most once
                // for each stored link.
                if (!string.IsNullOrEmpty(SessionApp.aclog.UrlPasteLink))
                {
                    SearchModel.KeyWord = SessionApp.aclog.UrlPasteLink;
                    await TimKiem();
                }
                isLoading = false;

                StateHasChanged();
            }
            // Runs after every render, not only the first, so it also runs after the renders that
            // add the detail images.
            await file.Value.InvokeVoidAsync("handleSliderDetailImages");
        }
        [Inject] private IJSRuntime JS { get; set; }
        [Inject] private NavigationManager NavigationManager { get; set; }
        void Redirect(string Url)
        {
            NavigationManager.NavigateTo(Url);
        }

        /// <summary>
        /// Prepares the next search on another site. It clears the results and SearchOld, so the
        /// next TimKiem with any keyword other than the empty string counts as a new search and
        /// starts again at page 1. No request is sent here.
        /// </summary>
        async Task ChangeWeb(WebEcommerceEnum site)
        {
            Web = site;
            SearchModel.Web = Web;
            ListPro = new List<ItemResponseModel>();
            SearchOld = "";
            StateHasChanged();

        }
        /// <summary>
        /// Runs a search or loads more. Example: SearchOld is "" and the keyword is "ao", so Page
        /// becomes 1 and the list is cleared; the service returns 20 items, which are appended, and
        /// Page becomes 2. The load-more button then calls this again with the same keyword, so
        /// page 2 is requested and appended and Page becomes 3. A page with no items leaves Page
        /// unchanged.
        /// </summary>
        async Task TimKiem()
        {
            // Clearing the stored link stops OnAfterRenderAsync from repeating the pasted-link
            // search, and the system clipboard is emptied through MAUI's Clipboard. Both steps
            // happen before the request, so they take effect even if the search then fails.
            SessionApp.aclog.UrlPasteLink = String.Empty;
            await Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard.Default.SetTextAsync(String.Empty);
            if (SearchOld != SearchModel.KeyWord)
            {
                SearchModel.Page = 1;
                SearchOld = SearchModel.KeyWord;
                ListPro = new List<ItemResponseModel>();
            }
            isLoading = true;
            var data = await api.SearchProduction(SearchModel);
            // Detail false means a list of results. Detail true means the response carries a
            // single product and its site, and the page goes straight to the detail view.
            if (data.Detail == false)
            {
                if (data.Items != null && data.Items.Count > 0)
                {
                    ListPro.AddRange(data.Items);
                    // Page moves on only when items came back, so an empty page keeps Page where
                    // it was.
                    SearchModel.Page += 1;
                }
            }
            else
            {
                ThuocTinhCuoiCung1688 = false;
                GiaThuocTinhCuoi = 0;
                Qty = 1;
                // TimKiem runs only from the search view, so negating the flag opens the detail
                // view here.
                PageSearch = !PageSearch;
                // The chained assignment takes the site from the response into Detail, SearchModel
                // and Web alike. AddCart and RenderDetail then match the product's site even when
                // it differs from the tile chosen earlier.
                Detail.Web = SearchModel.Web = data.Web;
                Web = data.Web;
                Pr = new DetailResponseModel();
                // If the response has no Product, Pr stays empty and the detail view shows NoData.
                if (data.Product != null)
                {
                    Pr = data.Product;
                }



            }
            isLoading = false;
            StateHasChanged();


        }

        /// <summary>
        /// Treats each property group like a radio set, then narrows Pr.AllProducts to the SKUs
        /// that match the chosen values and shows the price once a single SKU is left.
        /// </summary>
        private async Task ChoosePropertyTaoBao(ValueDetailTaobao pro, SkuBigType list)
        {
            // Only one value per group can be active, so the value clicked replaces any earlier
            // choice in that group.
            list.values.ForEach(s => s.Acctive = false);
            pro.Acctive = true;
            List<SkuProduct> ones = Pr.AllProducts;
            // Groups are checked in order, and the loop stops at the first group with no active
            // value, so later groups are not filtered. Example: with Red chosen under Color and
            // nothing under Size, only the Red filter is applied; if exactly one SKU contains Red,
            // its price is shown even though no size is picked.
            foreach (var item in Pr.Properties)
            {
                if (item.values.Where(n => n.Acctive).ToList().Count == 0)
                {
                    break;
                }
                string nameSearch = item.values.Where(n => n.Acctive).FirstOrDefault().name;
                // Where with ToList builds a new list each time, so Pr.AllProducts is never
                // narrowed itself. A SKU stays when its props_names contains the chosen value
                // name.
                ones = ones.Where(n => n.props_names.Contains(nameSearch)).ToList();
            }
            // The price changes only when exactly one SKU remains. With zero or several matches,
            // GiaThuocTinhCuoi keeps whatever value it had before.
            if (ones.Count == 1)
            {
                // Takes the lower of origin_price and sale_price, each converted with
                // ToDecimal(0). Example: origin 12.5 and sale 10 give 10; origin 8 and sale 10
                // give 8; equal values give origin_price.
                GiaThuocTinhCuoi = ones.FirstOrDefault().origin_price.ToDecimal(0) > ones.FirstOrDefault().sale_price.ToDecimal(0) ? ones.FirstOrDefault().sale_price.ToDecimal(0) : ones.FirstOrDefault().origin_price.ToDecimal(0);
            }


            StateHasChanged();

        }
        /// <summary>
        /// Quantity counter for a single value. Plus adds 1; minus subtracts 1 only while Qty is
        /// above 0, so the count never goes negative. Acctive is true exactly when Qty is above 0:
        /// from 1, minus gives 0 and inactive, and another minus stays at 0. The prices passed in
        /// are stored on the value each time.
        /// </summary>
        private async Task ChangeValue(Value item, bool plus, decimal price_origin, decimal price_promotion)
        {
            if (plus)
            {
                item.Qty += 1;
            }
            else
            {
                if (item.Qty > 0)
                {
                    item.Qty -= 1;
                }
            }
            if (item.Qty > 0)
            {
                item.Acctive = true;
            }
            else
            {
                item.Acctive = false;
            }
            item.price_origin = price_origin;
            item.price_promotion = price_promotion;
            StateHasChanged();

        }

        /// <summary>
        /// Steps the single Qty used for the chosen SKU. The minus button stops at 1; a number
        /// typed into the bound input in RenderProperties is assigned without this floor.
        /// </summary>
        private async Task ChangeTaobaoValue(bool plus)
        {
            if (plus)
            {
                Qty += 1;
            }
            else
            {
                if (Qty > 1)
                {
                    Qty -= 1;
                }
            }

            StateHasChanged();



        }
        /// <summary>
        /// True while AddCart is running. RenderDetail then draws a grey button with no click
        /// handler, so a second tap cannot start another request.
        /// </summary>
        bool btn_add = false;
        /// <summary>
        /// Builds one cart line from the SKU matching the chosen values and sends it to the cart
        /// service. If nothing is sent, there is no message; the request outcome decides which
        /// modal appears.
        /// </summary>
        private async Task AddCart()
        {
            try
            {
                List<DetailTempCartModel> List = new List<DetailTempCartModel>();

                // Set before the first await. Blazor re-renders when the handler yields, so the
                // grey button shows while the request runs.
                btn_add = true;
                // Only these three sites produce a line; for any other Web value List stays empty,
                // no request is made and no modal appears.
                if (Web == WebEcommerceEnum.Taobao || Web == WebEcommerceEnum.Tmall || Web == WebEcommerceEnum.Alibaba)
                {
                    string property = "";
                    List<SkuProduct> ones = Pr.AllProducts;
                    foreach (var item in Pr.Properties)
                    {
                        // If any group has no active value, the property text is wiped and the
                        // loop stops, which later keeps the line out of the request.
                        if (item.values.Where(n => n.Acctive).ToList().Count == 0)
                        {
                            property = "";
                            break;
                        }
                        // Builds the property text one group at a time. Example: Color with Red
                        // and Size with M give "Color: Red; Size: M; ".
                        property += $"{item.prop_name}: {item.values.Where(n => n.Acctive).FirstOrDefault().name}; ";
                        string nameSearch = item.values.Where(n => n.Acctive).FirstOrDefault().name;
                        // SKUs are narrowed the same way as in ChoosePropertyTaoBao, and the first
                        // one left supplies the prices below.
                        ones = ones.Where(n => n.props_names.Contains(nameSearch)).ToList();
                    }

                    DetailTempCartModel modelTaoBao = new DetailTempCartModel();
                    // The first product image becomes the line's image, and the title, link and
                    // shop fields are copied from Pr.
                    modelTaoBao.image_origin = Pr.ImageOrigin[0];
                    modelTaoBao.title_origin = Pr.Title;
                    modelTaoBao.link_origin = Pr.Link;
                    modelTaoBao.shop_id = Pr.ShopID;
                    modelTaoBao.shop_name = Pr.ShopName;
                    modelTaoBao.price_origin = ones.FirstOrDefault().origin_price;
                    modelTaoBao.price_promotion = ones.FirstOrDefault().sale_price;

                    modelTaoBao.property = property;
                    // Quantity is sent as text, for example Qty 3 becomes "3".
                    modelTaoBao.quantity = Qty.ToString();


                    // The line is added only with complete property text. A product with no
                    // property groups also leaves the text empty, so it is not added either.
                    if (!string.IsNullOrEmpty(property))
                    {

                        List.Add(modelTaoBao);
                    }
                }

                // With nothing to send, the request and both modals are skipped; only the button
                // state is refreshed below.
                if (List.Count > 0)
                {
                    // The message is set and the success modal opened only when the service
                    // returns true. A false result just resets the button.
                    if (await api.AddCart(List))
                    {
                        Content = "Thêm vào giỏ hàng thành công";
                        await tt.Value.InvokeVoidAsync("openModal", "modal-order-success");
                    }
                }



            }
            catch
            {
                // Any exception thrown in the try block, from the service call or from building
                // the line, ends here: the retry message is set and the warning modal is opened.
                Content = "Không thành công. Vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", "modal-warning");
            }
            // Runs after both the normal path and the catch, so the add button is always restored.
            btn_add = false;
            StateHasChanged();
        }

        bool ThuocTinhCuoiCung1688 = false;
        decimal GiaThuocTinhCuoi = 0;
        /// <summary>
        /// With true, goes to the cart route without a forced reload and without replacing the
        /// history entry. The modal itself is closed by the button's data-bs-dismiss attribute.
        /// </summary>
        private async Task SuccessOrder(bool viewod)
        {
            if (viewod)
            {
                NavigationManager.NavigateTo("/gio-hang", false, false);
            }
            StateHasChanged();


        }

        /// <summary>
        /// Wraps a handler in an EventCallback whose receiver is this component, so the page
        /// re-renders after the handler finishes. The two overloads accept async and sync handlers.
        /// </summary>
        private EventCallback<MouseEventArgs> OnClick(Func<Task> handler)
        {
            return EventCallback.Factory.Create<MouseEventArgs>(this, handler);
        }

        private EventCallback<MouseEventArgs> OnClick(Action handler)
        {
            return EventCallback.Factory.Create<MouseEventArgs>(this, handler);
        }

        /// <summary>
        /// Formats with the vi-VN culture, whose group separator is a dot, with no decimals and a
        /// trailing đ. Example: 35000 gives "35.000đ" and 1234.4 gives "1.234đ".
        /// </summary>
        private static string FormatVnd(decimal amount)
        {
            return string.Format(new CultureInfo("vi-VN"), "{0:#,##0đ}", amount);
        }

        /// <summary>
        /// Draws one of the two views and always adds the modal, so the modal is in the tree
        /// whichever view is shown. Sequence numbers run 0–309 across the helper methods; each call
        /// site must keep its own fixed number for Blazor's diffing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (PageSearch)
            {
                RenderSearch(builder);
            }
            else
            {
                RenderDetail(builder);
            }
            // The modal is rendered after either view, so openModal can find it by id once the
            // detail view is up.
            RenderOrderSuccessModal(builder);
        }

        /// <summary>
        /// Search view: a fixed header with a cancel link to the home route, the results grid, and
        /// a fixed footer holding the site chooser and the keyword input.
        /// </summary>
        private void RenderSearch(RenderTreeBuilder builder)
        {
            // Forces children of row-cols-5 to 33% width, so the three site tiles in the footer
            // row share one line (3 × 33% = 99%).
            builder.AddMarkupContent(0, "<style>\r\n            .row-cols-5 > * {\r\n                width: 33%;\r\n            }\r\n        </style>\r\n        ");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "main main-spacing screen-support");
            {
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "section-header bg-white position-fixed top-0 start-0 end-0 zi-10 w-100");
                builder.OpenElement(5, "div");
                builder.AddAttribute(6, "class", "header-inner");
                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "class", "container");
                builder.OpenElement(9, "div");
                builder.AddAttribute(10, "class", "vstack");
                builder.OpenElement(11, "div");
                builder.AddAttribute(12, "class", "header-inner_title py-3 heading-2 hstack gap-2");
                builder.AddMarkupContent(13, "\r\n                                Tìm kiếm sản phẩm\r\n                                ");
                builder.OpenElement(14, "div");
                builder.AddAttribute(15, "class", "header-inner_buttons ms-auto hstack align-items-center justify-content-end gap-2");
                builder.OpenElement(16, "a");
                builder.AddAttribute(17, "href", "javascript:;");
                builder.AddAttribute(18, "onclick", OnClick(() => Redirect("/trang-chu")));
                builder.AddAttribute(19, "class", "button-reset orange-color");
                builder.AddMarkupContent(20, "\r\n                                        Hủy bỏ\r\n                                    ");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.AddMarkupContent(21, "\r\n            ");
            {
                builder.OpenElement(22, "div");
                builder.AddAttribute(23, "class", "vstack pt-3");
                builder.OpenElement(24, "div");
                builder.AddAttribute(25, "class", "container");
                builder.OpenElement(26, "div");
                builder.AddAttribute(27, "class", "row g-3 row-cols-2 row-cols-lg-3");
                // Loading takes priority over results; NoData appears only when loading is done
                // and the list is empty. The style block makes children of the row-cols-2 grid
                // full width, so Loading and NoData span the row.
                if (isLoading)
                {
                    builder.AddMarkupContent(28, "<style>\r\n                                    .row-cols-2 > * {\r\n                                        width: 100%;\r\n                                    }\r\n                                </style>\r\n                                ");
                    builder.OpenComponent<Loading>(29);
                    builder.CloseComponent();
                }
                else if (ListPro.Count > 0)
                {
                    // Every result card is keyed by its item instance, so when load-more appends
                    // items, Blazor matches existing cards by object and does not rebuild them.
                    foreach (var item in ListPro)
                    {
                        builder.OpenElement(30, "div");
                        builder.AddAttribute(31, "class", "col");
                        // C# gives each foreach iteration its own item variable, so every card's
                        // click passes its own ID to ViewDetail.
                        builder.AddAttribute(32, "onclick", OnClick(() => ViewDetail(item.ID)));
                        builder.SetKey(item);
                        builder.OpenElement(33, "div");
                        builder.AddAttribute(34, "class", "support-card_product heading-6 rounded-3 p-2 bg-white position-relative overflow-hidden");
                        builder.OpenElement(35, "div");
                        builder.AddAttribute(36, "class", "support-card_product__image");
                        builder.OpenElement(37, "img");
                        builder.AddAttribute(38, "src", item.ImageModel);
                        builder.AddAttribute(39, "class", "w-100 img-fluid");
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.AddMarkupContent(40, "\r\n                                                ");
                        builder.OpenElement(41, "div");
                        builder.AddAttribute(42, "class", "pt-2 vstack gap-1");
                        builder.OpenElement(43, "div");
                        builder.AddAttribute(44, "class", "dark-color");
                        builder.AddContent(45, item.Title);
                        builder.CloseElement();
                        builder.AddMarkupContent(46, "\r\n                                                    ");
                        builder.OpenElement(47, "div");
                        builder.AddAttribute(48, "class", "hstack gap-2 justify-content-between");
                        builder.OpenElement(49, "div");
                        builder.AddAttribute(50, "class", "primary-color");
                        builder.AddContent(51, item.PriceCN);
                        builder.AddMarkupContent(52, "¥\r\n                                                        ");
                        builder.CloseElement();
                        builder.AddMarkupContent(53, "\r\n                                                        ");
                        builder.OpenElement(54, "div");
                        builder.AddAttribute(55, "class", "orange-color");
                        // The local price is PriceCN times SessionApp.aclog.ExchangeRate; for
                        // example 10 × 3500 is shown as "35.000đ".
                        builder.AddContent(56, FormatVnd(SessionApp.aclog.ExchangeRate * item.PriceCN));
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    builder.OpenElement(57, "div");
                    builder.AddAttribute(58, "class", "card-footer_buttons hstack gap-2 w-100 pb-3");
                    builder.OpenElement(59, "a");
                    builder.AddAttribute(60, "href", "javascript:;");
                    // Calls TimKiem with the keyword unchanged, which fetches and appends the next
                    // page.
                    builder.AddAttribute(61, "onclick", OnClick(TimKiem));
                    builder.AddAttribute(62, "class", "button-theme button-background_green flex-fill w-100");
                    builder.AddMarkupContent(63, "\r\n                                            Xem thêm\r\n                                        ");
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else
                {
                    builder.AddMarkupContent(64, "<style>\r\n                                        .row-cols-2 > * {\r\n                                            width: 100%;\r\n                                        }\r\n                                    </style>\r\n                                    ");
                    builder.OpenComponent<NoData>(65);
                    builder.CloseComponent();
                }
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.AddMarkupContent(66, "\r\n            ");
            {
                builder.OpenElement(67, "div");
                builder.AddAttribute(68, "class", "section-footer position-fixed bottom-0 start-0 end-0 zi-10 bg-white w-100 p-3 pb-0");
                builder.AddMarkupContent(69, "<div class=\"section-footer_collapse position-absolute start-50 translate-middle-x\"><button type=\"button\" data-bs-target=\"#card-footer_detail\" data-bs-toggle=\"collapse\" class=\"section-footer_collapse__button pseudo button-reset\"></button></div>\r\n                ");
                builder.OpenElement(70, "div");
                builder.AddAttribute(71, "class", "collapse");
                builder.AddAttribute(72, "id", "card-footer_detail");
                builder.OpenElement(73, "div");
                builder.AddAttribute(74, "class", "vstack gap-3 pb-1");
                builder.AddMarkupContent(75, "<div class=\"heading-4\">\r\n                            Nguồn hàng\r\n                        </div>\r\n                        ");
                builder.OpenElement(76, "div");
                builder.AddAttribute(77, "class", "row g-2 row-cols-5 row-cols-md-6");

                builder.OpenElement(78, "div");
                builder.AddAttribute(79, "class", "col");
                builder.OpenElement(80, "div");
                // The tile whose site equals Web gets is-active; the two tiles below follow the
                // same pattern.
                builder.AddAttribute(81, "class", "feature-item " + (Web == WebEcommerceEnum.Alibaba ? "is-active" : "") + " p-2 position-relative text-center h-100 bg-white vstack align-items-center justify-content-center");
                builder.AddMarkupContent(82, "<div class=\"feature-item_icon\"><img src=\"/theme/assets/images/icon/motsautamtam.jpg\" style=\"width: 30px; border-radius: 8px;\"></div>\r\n                                    ");
                builder.AddMarkupContent(83, "<div class=\"feature-item_title heading-5\">\r\n                                        1688\r\n                                    </div>\r\n                                    ");
                builder.OpenElement(84, "a");
                builder.AddAttribute(85, "href", "javascript:;");
                // Bootstrap's stretched-link class lets the empty anchor cover the whole tile, so
                // a tap anywhere on the tile calls ChangeWeb.
                builder.AddAttribute(86, "onclick", OnClick(() => ChangeWeb(WebEcommerceEnum.Alibaba)));
                builder.AddAttribute(87, "class", "stretched-link");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(88, "\r\n                            ");

                builder.OpenElement(89, "div");
                builder.AddAttribute(90, "class", "col");
                builder.OpenElement(91, "div");
                builder.AddAttribute(92, "class", "feature-item " + (Web == WebEcommerceEnum.Tmall ? "is-active" : "") + " p-2 position-relative text-center h-100 bg-white vstack align-items-center justify-content-center");
                builder.AddMarkupContent(93, "<div class=\"feature-item_icon\"><img src=\"/theme/assets/images/icon/trangtmall.png\" style=\"width: 30px; border-radius: 8px;\"></div>\r\n                                    ");
                builder.AddMarkupContent(94, "<div class=\"feature-item_title heading-5\">\r\n                                        Tmall\r\n                                    </div>\r\n                                    ");
                builder.OpenElement(95, "a");
                builder.AddAttribute(96, "href", "javascript:;");
                builder.AddAttribute(97, "onclick", OnClick(() => ChangeWeb(WebEcommerceEnum.Tmall)));
                builder.AddAttribute(98, "class", "stretched-link");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(99, "\r\n                            ");

                builder.OpenElement(100, "div");
                builder.AddAttribute(101, "class", "col");
                builder.OpenElement(102, "div");
                builder.AddAttribute(103, "class", "feature-item " + (Web == WebEcommerceEnum.Taobao ? "is-active" : "") + " p-2 position-relative text-center h-100 bg-white vstack align-items-center justify-content-center");
                builder.AddMarkupContent(104, "<div class=\"feature-item_icon\"><img src=\"/theme/assets/images/icon/trangtaobao.png\" style=\"width: 30px; border-radius: 8px;\"></div>\r\n                                    ");
                builder.AddMarkupContent(105, "<div class=\"feature-item_title heading-5\">\r\n                                        Taobao\r\n                                    </div>\r\n                                    ");
                builder.OpenElement(106, "a");
                builder.AddAttribute(107, "href", "javascript:;");
                builder.AddAttribute(108, "onclick", OnClick(() => ChangeWeb(WebEcommerceEnum.Taobao)));
                builder.AddAttribute(109, "class", "stretched-link");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(110, "\r\n                ");

                builder.OpenElement(111, "div");
                builder.AddAttribute(112, "class", "lookup-form user-form user-form_edit form-edit_user rounded-0 border-0 pt-2");
                builder.OpenElement(113, "div");
                builder.AddAttribute(114, "class", "user-form_item form-edit_user__item vstack gap-10px");
                builder.OpenElement(115, "button");
                builder.AddAttribute(116, "type", "button");
                builder.AddAttribute(117, "class", "user-form_item__append button-reset");
                // The search icon button runs TimKiem with the current keyword.
                builder.AddAttribute(118, "onclick", OnClick(TimKiem));
                builder.AddMarkupContent(119, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M10.8989 4.92135C7.59758 4.92135 4.92135 7.59758 4.92135 10.8989C4.92135 14.2002 7.59758 16.8764 10.8989 16.8764C12.5498 16.8764 14.0429 16.2084 15.1256 15.1256C16.2084 14.0429 16.8764 12.5498 16.8764 10.8989C16.8764 7.59758 14.2002 4.92135 10.8989 4.92135ZM3 10.8989C3 6.53645 6.53645 3 10.8989 3C15.2613 3 18.7978 6.53645 18.7978 10.8989C18.7978 12.7335 18.1714 14.4231 17.1223 15.7637L21.7186 20.36C22.0938 20.7352 22.0938 21.3435 21.7186 21.7186C21.3435 22.0938 20.7352 22.0938 20.36 21.7186L15.7637 17.1223C14.4231 18.1714 12.7335 18.7978 10.8989 18.7978C6.53645 18.7978 3 15.2613 3 10.8989Z\" fill=\"#191E24\"></path></svg>");
                builder.CloseElement();
                builder.AddMarkupContent(120, "\r\n                        ");
                builder.OpenElement(121, "input");
                builder.AddAttribute(122, "type", "text");
                builder.AddAttribute(123, "class", "user-form_item__input form-edit_user__input");
                builder.AddAttribute(124, "placeholder", "Gõ từ khóa cần tìm, link sản phẩm");
                // The expansion of @bind: the value is formatted for display, and the onchange
                // binder writes SearchModel.KeyWord. Because the change event fires when the input
                // loses focus or on Enter, KeyWord is updated then, not on each keystroke, and a
                // tap on the search button blurs the input first.
                builder.AddAttribute(125, "value", BindConverter.FormatValue(SearchModel.KeyWord));
                builder.AddAttribute(126, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => SearchModel.KeyWord = value, SearchModel.KeyWord));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(127, "\r\n                <div class=\"card-footer_buttons hstack gap-2 w-100\"></div>\r\n                ");

                builder.OpenElement(128, "div");
                builder.AddAttribute(129, "class", "card-footer_buttons hstack gap-2 w-100 pb-3");
                builder.AddAttribute(130, "style", "display:none;");
                builder.OpenElement(131, "a");
                builder.AddAttribute(132, "href", "javascript:;");
                builder.AddAttribute(133, "onclick", OnClick(TimKiem));
                builder.AddAttribute(134, "class", "button-theme button-background_green flex-fill w-100");
                builder.AddMarkupContent(135, "\r\n                        Tìm kiếm\r\n                    ");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        /// <summary>
        /// Detail view: a fixed header with the back link, the product block or a Loading/NoData
        /// placeholder, and a fixed footer with the add-to-cart button.
        /// </summary>
        private void RenderDetail(RenderTreeBuilder builder)
        {
            builder.OpenElement(136, "div");
            builder.AddAttribute(137, "class", "main main-spacing screen-support");
            {
                builder.OpenElement(138, "div");
                builder.AddAttribute(139, "class", "section-header bg-white position-fixed top-0 start-0 end-0 zi-10 w-100");
                builder.OpenElement(140, "div");
                builder.AddAttribute(141, "class", "header-inner");
                builder.OpenElement(142, "div");
                builder.AddAttribute(143, "class", "container");
                builder.OpenElement(144, "div");
                builder.AddAttribute(145, "class", "vstack");
                builder.OpenElement(146, "div");
                builder.AddAttribute(147, "class", "header-inner_title py-3 heading-2 hstack gap-2");
                builder.OpenElement(148, "a");
                builder.AddAttribute(149, "href", "javascript:;");
                // The back link calls ViewDetail with an empty id, which returns to the search
                // view with the earlier results still in ListPro.
                builder.AddAttribute(150, "onclick", OnClick(() => ViewDetail(string.Empty)));
                builder.AddAttribute(151, "style", "color: black;");
                builder.AddAttribute(152, "class", "hstack align-items-center justify-content-center");
                builder.AddMarkupContent(153, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M15.7071 5.29289C16.0976 5.68342 16.0976 6.31658 15.7071 6.70711L10.4142 12L15.7071 17.2929C16.0976 17.6834 16.0976 18.3166 15.7071 18.7071C15.3166 19.0976 14.6834 19.0976 14.2929 18.7071L8.29289 12.7071C7.90237 12.3166 7.90237 11.6834 8.29289 11.2929L14.2929 5.29289C14.6834 4.90237 15.3166 4.90237 15.7071 5.29289Z\" fill=\"#191E24\"></path></svg>\r\n                                    Quay lại\r\n                                ");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.AddMarkupContent(154, "\r\n            ");
            {
                builder.OpenElement(155, "div");
                builder.AddAttribute(156, "class", "vstack pt-3");
                builder.OpenElement(157, "div");
                builder.AddAttribute(158, "class", "container");
                // Product markup is drawn only when Pr has an ID; otherwise isLoading chooses
                // between Loading and NoData below.
                if (Pr != null && !string.IsNullOrEmpty(Pr.ID))
                {
                    builder.OpenElement(159, "div");
                    builder.AddAttribute(160, "class", "bg-white rounded-3 p-3 vstack gap-15px");

                    builder.OpenElement(161, "div");
                    builder.AddAttribute(162, "class", "detail-images gap-2 vstack");
                    builder.OpenElement(163, "div");
                    builder.AddAttribute(164, "class", "detail-images_avatar");
                    builder.AddAttribute(165, "id", "detail-images_avatar");
                    builder.OpenElement(166, "div");
                    builder.AddAttribute(167, "class", "swiper");
                    builder.OpenElement(168, "div");
                    builder.AddAttribute(169, "class", "swiper-wrapper");
                    if (Pr != null && !string.IsNullOrEmpty(Pr.ID))
                    {
                        // The same ImageOrigin list fills both the main swiper and the thumbnail
                        // swiper below.
                        foreach (string image in Pr.ImageOrigin)
                        {
                            builder.OpenElement(170, "div");
                            builder.AddAttribute(171, "class", "swiper-slide");
                            builder.OpenElement(172, "div");
                            builder.AddAttribute(173, "class", "rounded-4 overflow-hidden");
                            builder.OpenElement(174, "img");
                            builder.AddAttribute(175, "src", image);
                            builder.AddAttribute(176, "class", "img-fluid w-100");
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(177, "\r\n                                    ");
                    builder.OpenElement(178, "div");
                    builder.AddAttribute(179, "class", "detail-images_thumb");
                    builder.AddAttribute(180, "id", "detail-images_thumb");
                    builder.OpenElement(181, "div");
                    builder.AddAttribute(182, "class", "swiper");
                    builder.OpenElement(183, "div");
                    builder.AddAttribute(184, "class", "swiper-wrapper");
                    if (Pr != null && !string.IsNullOrEmpty(Pr.ID))
                    {
                        foreach (string thumb in Pr.ImageOrigin)
                        {
                            builder.OpenElement(185, "div");
                            builder.AddAttribute(186, "class", "swiper-slide");
                            builder.OpenElement(187, "div");
                            builder.AddAttribute(188, "class", "rounded-2 overflow-hidden");
                            builder.OpenElement(189, "img");
                            builder.AddAttribute(190, "src", thumb);
                            builder.AddAttribute(191, "class", "img-fluid w-100");
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(192, "\r\n                                ");

                    builder.OpenElement(193, "div");
                    builder.AddAttribute(194, "class", "gap-2 hstack align-items-center");
                    builder.AddMarkupContent(195, "<div class=\"heading-4 black-50-color\">\r\n                                        Shop:\r\n                                    </div>\r\n                                    ");
                    builder.OpenElement(196, "div");
                    builder.AddAttribute(197, "class", "heading-4 black-50-color gap-1 hstack align-items-center");
                    // The shop icon follows SearchModel.Web; any site other than the three listed
                    // gets the fallback image.
                    if (SearchModel.Web == WebEcommerceEnum.Alibaba)
                    {
                        builder.AddMarkupContent(198, "<img src=\"/theme/assets/images/icon/1688.png\" width=\"16\" height=\"16\" class=\"mw-100\">");
                    }
                    else if (SearchModel.Web == WebEcommerceEnum.Taobao)
                    {
                        builder.AddMarkupContent(199, "<img src=\"/theme/assets/images/icon/tao-bao.png\" width=\"16\" height=\"16\" class=\"mw-100\">");
                    }
                    else if (SearchModel.Web == WebEcommerceEnum.Tmall)
                    {
                        builder.AddMarkupContent(200, "<img src=\"/theme/assets/images/icon/tmall.png\" width=\"16\" height=\"16\" class=\"mw-100\">");
                    }
                    else
                    {
                        builder.AddMarkupContent(201, "<img src=\"/theme/assets/images/icon/no-image.jpg\" width=\"16\" height=\"16\" class=\"mw-100\">");
                    }
                    builder.AddContent(202, Pr.ShopName);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(203, "\r\n                                ");

                    builder.OpenElement(204, "div");
                    builder.AddAttribute(205, "class", "detail-information_wrapper gap-2 vstack");
                    builder.OpenElement(206, "div");
                    builder.AddAttribute(207, "class", "heading-4 dark-color fw-normal");
                    builder.AddContent(208, Pr.Title);
                    builder.CloseElement();
                    builder.AddMarkupContent(209, "\r\n                                    ");
                    builder.OpenElement(210, "div");
                    builder.AddAttribute(211, "class", "hstack gap-2 justify-content-between");
                    builder.OpenElement(212, "div");
                    builder.AddAttribute(213, "class", "primary-color heading-3");
                    // Once one SKU is picked, its price is converted with the exchange rate, for
                    // example 10 × 3500 gives "35.000đ"; before that, Pr.PriceVND is shown as
                    // supplied.
                    builder.AddContent(214, GiaThuocTinhCuoi > 0 ? FormatVnd(GiaThuocTinhCuoi * SessionApp.aclog.ExchangeRate) : Pr.PriceVND);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(215, "\r\n                                    ");
                    builder.OpenElement(216, "div");
                    builder.AddAttribute(217, "class", "heading-4 text-black fw-normal");
                    // The cast to object gives the conditional a single type whatever type PriceCN
                    // has, and AddContent renders either branch as text.
                    builder.AddContent(218, GiaThuocTinhCuoi > 0 ? (object)GiaThuocTinhCuoi : Pr.PriceCN);
                    builder.AddMarkupContent(219, "¥\r\n                                    ");
                    builder.CloseElement();
                    builder.AddMarkupContent(220, "\r\n                                    ");
                    builder.AddMarkupContent(221, "<div class=\"heading-4 hstack gap-2 justify-content-between\" style=\"display:none;\">\r\n                                        Điều kiện\r\n                                        <div class=\"orange-color\">\r\n                                            >= 3\r\n                                        </div></div>");
                    builder.CloseElement();
                    builder.AddMarkupContent(222, "\r\n                                ");

                    builder.OpenElement(223, "div");
                    builder.AddAttribute(224, "class", "detail-information_wrapper gap-2 vstack");
                    // The property picker is shown only for the three sites AddCart accepts, and
                    // only when Properties is present. RenderProperties uses numbers 225–260,
                    // which is why this method jumps from 224 to 261.
                    if (SearchModel.Web == WebEcommerceEnum.Taobao || SearchModel.Web == WebEcommerceEnum.Tmall || SearchModel.Web == WebEcommerceEnum.Alibaba)
                    {
                        if (Pr.Properties != null)
                        {
                            RenderProperties(builder);
                        }
                    }
                    builder.CloseElement();
                    builder.AddMarkupContent(261, "\r\n                                ");
                    builder.AddMarkupContent(262, "<div class=\"detail-information_wrapper gap-2 vstack\" style=\"display:none;\"><div class=\"orange-color heading-4 pb-2\">\r\n                                        PHÂN LOẠI\r\n                                    </div>\r\n                                    <div class=\"vstack gap-3\"><div class=\"detail-information_quantity hstack justify-content-between gap-3\"><div class=\"heading-4 fw-normal text-black\">\r\n                                                item.specAttrs\r\n                                            </div>\r\n                                            <div class=\"heading-4 fw-normal text-black orange-color\">\r\n                                                item.price\r\n                                            </div>\r\n                                            <div class=\"hstack gap-2 align-items-center justify-content-end\"><button type=\"button\" class=\"button-reset detail-information_quantity__button flex-fill disabled\" disabled><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\"><rect width=\"16\" height=\"16\" rx=\"8\" fill=\"#1A8917\"></rect>\r\n                                                        <path d=\"M4 8L11.6667 8\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\"></path></svg></button>\r\n                                                <input type=\"text\" value=\"01\" class=\"detail-information_quantity__input\">\r\n                                                <button type=\"button\" class=\"button-reset detail-information_quantity__button flex-fill\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\"><rect width=\"16\" height=\"16\" rx=\"8\" fill=\"#1A8917\"></rect>\r\n                                                        <path d=\"M4 8L11.6667 8\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\"></path>\r\n                                                        <path d=\"M8 4L8 11.6667\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\"></path></svg></button></div></div></div></div>");
                    builder.CloseElement();
                }
                else
                {
                    builder.AddMarkupContent(263, "<style>\r\n                                .row-cols-2 > * {\r\n                                    width: 100%;\r\n                                }\r\n                            </style>");
                    if (isLoading)
                    {
                        builder.OpenComponent<Loading>(264);
                        builder.CloseComponent();
                    }
                    else
                    {
                        builder.OpenComponent<NoData>(265);
                        builder.CloseComponent();
                    }
                }
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.AddMarkupContent(266, "\r\n            ");
            {
                builder.OpenElement(267, "div");
                builder.AddAttribute(268, "class", "section-footer section-footer_support position-fixed bottom-0 start-0 end-0 zi-10 bg-white w-100 p-3 pb-0");
                builder.AddMarkupContent(269, "<div class=\"card-footer_total pt-3\" style=\"display:none;\"><div class=\"hstack align-items-start justify-content-between gap-3\"><div class=\"heading-4 fw-bold text-black\">\r\n                            Thành tiền\r\n                        </div>\r\n                        <div class=\"vstack align-items-end text-end\"><div class=\"heading-3 text-black\">\r\n                                20.000đ\r\n                            </div></div></div></div>\r\n                ");
                builder.OpenElement(270, "div");
                builder.AddAttribute(271, "class", "card-footer_buttons hstack gap-2 w-100 pb-3");
                // While a cart request is running, a grey copy of the button with no onclick takes
                // the place of the real one.
                if (btn_add)
                {
                    builder.AddMarkupContent(272, "<button type=\"button\" class=\"button-theme button-gradient_green flex-fill w-100\" style=\"background: #7a7a7a;\">\r\n                                Thêm vào giỏ hàng\r\n                                <svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"25\" viewBox=\"0 0 25 25\" fill=\"none\"><path d=\"M7.99463 7.82284L7.99338 6.85284C7.99046 4.60284 9.7976 2.3905 12.0473 2.17759C14.727 1.91412 16.9897 4.02119 16.9931 6.65119L16.9949 8.03119\" stroke=\"white\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                    <path d=\"M9.51355 22.1507L15.5135 22.143C19.5335 22.1378 20.2515 20.5269 20.4589 18.5666L21.2012 12.5656C21.468 10.1253 20.7654 8.13618 16.4954 8.1417L8.49543 8.15206C4.22543 8.15758 3.52801 10.1485 3.80116 12.5881L4.55893 18.5872C4.77147 20.5469 5.49355 22.156 9.51355 22.1507Z\" stroke=\"white\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                    <path d=\"M15.9956 12.1419L16.0046 12.1419\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                    <path d=\"M8.99467 12.1507L9.00365 12.1507\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg></button>");
                }
                else
                {
                    builder.OpenElement(273, "button");
                    builder.AddAttribute(274, "type", "button");
                    builder.AddAttribute(275, "class", "button-theme button-gradient_green flex-fill w-100");
                    // The real button starts AddCart; the grey copy above replaces it until
                    // btn_add is cleared.
                    builder.AddAttribute(276, "onclick", OnClick(AddCart));
                    builder.AddMarkupContent(277, "\r\n                                Thêm vào giỏ hàng\r\n                                ");
                    builder.AddMarkupContent(278, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"25\" viewBox=\"0 0 25 25\" fill=\"none\"><path d=\"M7.99463 7.82284L7.99338 6.85284C7.99046 4.60284 9.7976 2.3905 12.0473 2.17759C14.727 1.91412 16.9897 4.02119 16.9931 6.65119L16.9949 8.03119\" stroke=\"white\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                    <path d=\"M9.51355 22.1507L15.5135 22.143C19.5335 22.1378 20.2515 20.5269 20.4589 18.5666L21.2012 12.5656C21.468 10.1253 20.7654 8.13618 16.4954 8.1417L8.49543 8.15206C4.22543 8.15758 3.52801 10.1485 3.80116 12.5881L4.55893 18.5872C4.77147 20.5469 5.49355 22.156 9.51355 22.1507Z\" stroke=\"white\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                    <path d=\"M15.9956 12.1419L16.0046 12.1419\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                    <path d=\"M8.99467 12.1507L9.00365 12.1507\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>");
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        /// <summary>
        /// For each property group it writes the group name and one button per value, marked
        /// is-active from Acctive, then a quantity stepper bound to Qty.
        /// </summary>
        private void RenderProperties(RenderTreeBuilder builder)
        {
            foreach (var item in Pr.Properties)
            {
                builder.OpenElement(225, "div");
                builder.AddAttribute(226, "class", "orange-color heading-4 pb-2");
                builder.AddContent(227, item.prop_name);
                builder.CloseElement();
                builder.AddMarkupContent(228, "\r\n                                                    ");
                builder.OpenElement(229, "div");
                builder.AddAttribute(230, "class", "gap-2");
                foreach (var value in item.values)
                {
                    builder.OpenElement(231, "button");
                    builder.AddAttribute(232, "type", "button");
                    builder.AddAttribute(233, "class", "detail-color button-reset  " + (value.Acctive ? "is-active" : ""));
                    builder.AddAttribute(234, "style", "margin:2px;");
                    // Each button passes its own value and group, so ChoosePropertyTaoBao can
                    // clear the other values in that group only.
                    builder.AddAttribute(235, "onclick", OnClick(() => ChoosePropertyTaoBao(value, item)));
                    builder.OpenElement(236, "img");
                    builder.AddAttribute(237, "src", value.imageUrl);
                    builder.AddAttribute(238, "width", "20");
                    builder.CloseElement();
                    builder.AddMarkupContent(239, "\r\n                                                                    ");
                    builder.AddContent(240, value.name);
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.AddMarkupContent(241, "<div class=\"orange-color heading-4 pb-2\">\r\n                                                    Số Lượng\r\n                                                </div>\r\n                                                ");
            builder.OpenElement(242, "div");
            builder.AddAttribute(243, "class", "hstack gap-2 align-items-center justify-content-end");
            builder.OpenElement(244, "button");
            builder.AddAttribute(245, "type", "button");
            builder.AddAttribute(246, "onclick", OnClick(() => ChangeTaobaoValue(false)));
            builder.AddAttribute(247, "class", "button-reset detail-information_quantity__button flex-fill");
            builder.AddMarkupContent(248, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\"><rect width=\"16\" height=\"16\" rx=\"8\" fill=\"#1A8917\"></rect>\r\n                                                            <path d=\"M4 8L11.6667 8\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\"></path></svg>");
            builder.CloseElement();
            builder.AddMarkupContent(249, "\r\n                                                    ");
            builder.OpenElement(250, "input");
            builder.AddAttribute(251, "type", "text");
            builder.AddAttribute(252, "class", "detail-information_quantity__input");
            builder.AddAttribute(253, "value", BindConverter.FormatValue(Qty));
            // The int binder writes a typed number straight into Qty, apart from the stepper
            // buttons' floor of 1.
            builder.AddAttribute(254, "onchange", EventCallback.Factory.CreateBinder(this, (int value) => Qty = value, Qty));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.AddMarkupContent(255, "\r\n                                                    ");
            builder.OpenElement(256, "button");
            builder.AddAttribute(257, "type", "button");
            builder.AddAttribute(258, "onclick", OnClick(() => ChangeTaobaoValue(true)));
            builder.AddAttribute(259, "class", "button-reset detail-information_quantity__button flex-fill");
            builder.AddMarkupContent(260, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\"><rect width=\"16\" height=\"16\" rx=\"8\" fill=\"#1A8917\"></rect>\r\n                                                            <path d=\"M4 8L11.6667 8\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\"></path>\r\n                                                            <path d=\"M8 4L8 11.6667\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\"></path></svg>");
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// A Bootstrap modal with a static backdrop and the keyboard off, so clicking outside or
        /// pressing Escape does not close it; only its two dismiss buttons do. AddCart opens it by
        /// its id.
        /// </summary>
        private void RenderOrderSuccessModal(RenderTreeBuilder builder)
        {
            builder.OpenElement(279, "div");
            builder.AddAttribute(280, "class", "modal modal-bottom fade modal-notification");
            builder.AddAttribute(281, "id", "modal-order-success");
            builder.AddAttribute(282, "data-bs-backdrop", "static");
            builder.AddAttribute(283, "data-bs-keyboard", "false");
            builder.OpenElement(284, "div");
            builder.AddAttribute(285, "class", "modal-dialog modal-dialog-centered");
            builder.OpenElement(286, "div");
            builder.AddAttribute(287, "class", "modal-content border-0");
            builder.OpenElement(288, "div");
            builder.AddAttribute(289, "class", "modal-body bg-white");
            builder.OpenElement(290, "div");
            builder.AddAttribute(291, "class", "vstack align-items-center justify-content-center gap-15px");
            builder.AddMarkupContent(292, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M39.247 8.82031H18.7537C12.7845 8.82031 7.95117 13.6778 7.95117 19.6228V42.3636C7.95117 48.3086 12.8087 53.1661 18.7537 53.1661H39.2228C45.192 53.1661 50.0253 48.3086 50.0253 42.3636V19.6228C50.0495 13.6536 45.192 8.82031 39.247 8.82031Z\" fill=\"#1A8917\"></path>\r\n                        <path d=\"M34.6797 4.83398H23.3214C20.8081 4.83398 18.7539 6.86398 18.7539 9.37732V11.649C18.7539 14.1623 20.7839 16.1923 23.2972 16.1923H34.6797C37.1931 16.1923 39.2231 14.1623 39.2231 11.649V9.37732C39.2472 6.86398 37.1931 4.83398 34.6797 4.83398Z\" fill=\"#1A8917\"></path>\r\n                        <path d=\"M26.1248 40.9634C25.6657 40.9634 25.2065 40.7942 24.844 40.4317L21.219 36.8067C20.5182 36.1059 20.5182 34.9459 21.219 34.245C21.9198 33.5442 23.0798 33.5442 23.7807 34.245L26.1248 36.5892L34.5107 28.2034C35.2115 27.5025 36.3715 27.5025 37.0723 28.2034C37.7732 28.9042 37.7732 30.0642 37.0723 30.765L27.4057 40.4317C27.0673 40.7942 26.584 40.9634 26.1248 40.9634Z\" fill=\"#1A8917\"></path></svg>\r\n                    ");
            builder.OpenElement(293, "div");
            builder.AddAttribute(294, "class", "heading-3 text-black text-center");
            // Shows the message AddCart set before opening the modal.
            builder.AddContent(295, Content);
            builder.CloseElement();
            builder.AddMarkupContent(296, "\r\n                    ");
            builder.OpenElement(297, "div");
            builder.AddAttribute(298, "class", "text-center hstack gap-2 w-100");
            builder.OpenElement(299, "button");
            builder.AddAttribute(300, "type", "button");
            builder.AddAttribute(301, "data-bs-dismiss", "modal");
            builder.AddAttribute(302, "class", "button-theme button-gradient_green flex-fill w-50");
            // Closes the modal through data-bs-dismiss and calls SuccessOrder(true), which goes to
            // the cart route.
            builder.AddAttribute(303, "onclick", OnClick(() => SuccessOrder(true)));
            builder.AddMarkupContent(304, "\r\n                            Xem giỏ hàng\r\n                        ");
            builder.CloseElement();
            builder.AddMarkupContent(305, "\r\n                        ");
            builder.AddMarkupContent(306, "<button type=\"button\" data-bs-dismiss=\"modal\" class=\"button-theme button-outline_green flex-fill w-50\">\r\n                            Đóng\r\n                        </button>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(307, "\r\n");
            // PopupNotification gets the same Content, so its text follows each message AddCart
            // sets.
            builder.OpenComponent<PopupNotification>(308);
            builder.AddComponentParameter(309, "Content", Content);
            builder.CloseComponent();
        }
    }
}

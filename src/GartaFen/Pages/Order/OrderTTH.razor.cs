/*
 * Shows the signed-in user's orders as a virtualized list of cards and lets the user filter them,
 * pay, cancel, confirm or complain about an order. On the first render the component imports two
 * script modules and registers a scroll sentinel with the script function LoadMoreTTH. It then
 * loads the first page through IServices.Get_OrderPayment using the filters and page number held
 * in Search. Later pages are requested by script through the JSInvokable JStoCSCall and appended
 * to Tths. A status change is a two-step sequence: ActionConfirmOrder stages the target status in
 * model and sets the shared Content text, and ConfirmOrder, from the modal, sends it and reloads
 * from page 1.
 */
using GartaFen.Const;
using GartaFen.Const.Enum;
using GartaFen.Data;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;
using GartaFen.Shared.Component;
using EnumsNET;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.Globalization;

namespace GartaFen.Pages.Order
{
    public partial class OrderTTH : ComponentBase
    {

        /// <summary>
        /// Holds the last value passed to ChangeStatus, where 0 stands for all orders and any other
        /// number is an OrderTTHStatusEnum value cast to int.
        /// </summary>
        int status_active = 0;
        /// <summary>
        /// Starts true, so the first render shows the Loading component instead of the list. GetTTH
        /// sets it true for the length of every fetch, including later pages. During those fetches
        /// the render branch in BuildRenderTree replaces the whole list with Loading.
        /// </summary>
        private bool isLoading = true;
        /// <summary>
        /// Accumulates every page fetched so far, because GetTTH appends rather than replaces.
        /// Callers that start a fresh search assign a new empty list first. That new list is then
        /// the collection passed to Virtualize as Items on the next render.
        /// </summary>
        public List<OrderTTHModel> Tths = new List<OrderTTHModel>();
        /// <summary>
        /// Assigned by the component reference capture near the end of BuildRenderTree, so it stays
        /// null until the Payment component has rendered once. Payment relies on it being set.
        /// </summary>
        private Payment PaymentPopup;

        /// <summary>
        /// Both start as placeholder Lazy instances and are replaced in the first
        /// OnAfterRenderAsync by Lazy values that wrap already-imported modules: file holds app.js
        /// and tt holds dev.js. DetailOption uses file, while Payment and ConfirmOrder call
        /// openModal through tt, so those handlers depend on the first-render import having
        /// finished.
        /// </summary>
        private System.Lazy<IJSObjectReference> file = new(), tt = new();
        /// <summary>
        /// One object carries both the filter fields bound in the filter modal and the paging
        /// state. It is sent whole to Get_OrderPayment on every fetch. JStoCSCall advances
        /// PageNumber by one, and TimKiem and ConfirmOrder reset it to 1.
        /// </summary>
        private SearchOrderUserModel Search = new SearchOrderUserModel();
        /// <summary>
        /// One text shared by three places: the heading of the cancel/confirm modal (with "?"
        /// appended), the header of the complaint modal, and the PopupNotification parameter.
        /// ActionConfirmOrder sets it before a modal opens, and ConfirmOrder overwrites it with the
        /// result message.
        /// </summary>
        private string Content = "";
        /// <summary>
        /// The pending status update. ActionConfirmOrder recreates it with the order ID and target
        /// status, the complaint textarea writes its Content, and ConfirmOrder submits it.
        /// </summary>
        private UpdateOrderTTHModel model = new UpdateOrderTTHModel();

        /// <summary>
        /// Does its work only on the first render. By then the initial markup, including the
        /// sentinel div and its captured ElementReference, exists. Later renders fall through
        /// without doing anything.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // Imports app.js and calls its three setup functions once here.
                // handleCallDetailOrder is called again on every DetailOption click.
                file = new(await JS.InvokeAsync<IJSObjectReference>("import", "/theme/assets/js/app.js"));
                await file.Value.InvokeVoidAsync("handleCallDetailOrder");
                await file.Value.InvokeVoidAsync("handleModalDropdownFilter");
                await file.Value.InvokeVoidAsync("handleInitMaterialDate");

                // tt wraps one import of dev.js. It is used for the openModal calls in Payment and
                // ConfirmOrder.
                tt = new(await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js"));

                // A second reference to the dev.js module is stored in _module and used only for
                // the LoadMoreTTH call below.
                _module = await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js");
                // A DotNetObjectReference to this instance lets script that receives it invoke
                // this component's JSInvokable methods, here JStoCSCall under the identifier
                // LoadMoreOrderTTH.
                _currentComponentReference = DotNetObjectReference.Create(this);
                // _lastItemIndicator is already populated at this point, because element reference
                // captures are assigned during render and the sentinel div is rendered while
                // _enumerationCompleted is false. Calling this from OnInitialized instead would
                // pass an empty reference. The object returned by LoadMoreTTH is kept in
                // _instance.
                _instance = await _module.InvokeAsync<IJSObjectReference>("LoadMoreTTH", _lastItemIndicator, _currentComponentReference);

                // The first page is requested only after all script setup. isLoading stays true
                // throughout, so the Loading component remains visible until GetTTH clears it.
                await GetTTH();
                StateHasChanged();
            }

        }
        

        /// <summary>
        /// Builds the page: the order list or a loading indicator, then the filter modal,
        /// cancel/confirm modal, copy modal, complaint modal, notification popup, payment component
        /// and scroll sentinel. The integer first argument of each builder call is a sequence
        /// number the renderer uses to match frames between renders. Each number must stay fixed
        /// and unique for its call site, so added calls need new numbers and existing ones must not
        /// be renumbered per branch.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // Sets pointer-events back to its initial value on the icons inside filter inputs.
            // This lets clicks on the date inputs' clear icons register on their enclosing links.
            __builder.AddMarkupContent(0, @"<style>
    .filter-item_input .filter-item_input__wrapper svg {
        pointer-events: initial;
    }
</style>

");
            __builder.OpenElement(1, "div");
            __builder.AddAttribute(2, "class", "container");
            // While a fetch is running, only the Loading component is rendered, and the list and
            // its Virtualize state are dropped until isLoading turns false again.
            if (isLoading)
            {
                __builder.OpenComponent<GartaFen.Shared.Component.Loading>(3);
                __builder.CloseComponent();
            }
            else
            {
                __builder.OpenElement(4, "div");
                __builder.AddAttribute(5, "class", "order-wrapper mt-3 vstack gap-3");
                // Renders Tths through Virtualize with an estimated item height of 30 pixels. Only
                // the cards near the viewport are built, using the per-item fragment that follows;
                // each card's frames go to __builder2, not __builder.
                __Blazor.GartaFen.Pages.Order.OrderTTH.TypeInference.CreateVirtualize_0(__builder, 6, 7, Tths, 8, 30, 9, (GartaFen.Data.Model.Response.OrderTTHModel item) => (__builder2) => {
                    __builder2.OpenElement(10, "div");
                    __builder2.AddAttribute(11, "class", "order-item position-relative");
                    __builder2.OpenElement(12, "div");
                    __builder2.AddAttribute(13, "class", "product-item bg-white p-3 pb-2 vstack gap-10px");
                    __builder2.OpenElement(14, "div");
                    __builder2.AddAttribute(15, "class", "product-item_header mb-0 hstack align-items-center gap-3");
                    __builder2.OpenElement(16, "div");
                    __builder2.AddAttribute(17, "class", "gap-2 hstack align-items-center");
                    __builder2.OpenElement(18, "a");
                    // Links each card to its detail page by ID; for example, an item with ID 42
                    // links to "/chi-tiet-don-tth/42".
                    __builder2.AddAttribute(19, "href", "/chi-tiet-don-tth/" + item.ID);
                    __builder2.AddAttribute(20, "class", "heading-4 black-50-color gap-2 hstack align-items-center");
                    __builder2.AddMarkupContent(21, @"<svg xmlns=""http://www.w3.org/2000/svg"" width=""20"" height=""20"" viewBox=""0 0 20 20"" fill=""none""><path fill-rule=""evenodd"" clip-rule=""evenodd"" d=""M0.896729 6.16648C0.896729 4.63665 2.1369 3.39648 3.66673 3.39648H16.3334C17.8632 3.39648 19.1034 4.63666 19.1034 6.16648V7.49982V13.8332C19.1034 15.363 17.8632 16.6032 16.3334 16.6032H3.66673C2.1369 16.6032 0.896729 15.363 0.896729 13.8332V7.49982V6.16648ZM3.66673 4.93648C2.98742 4.93648 2.43673 5.48717 2.43673 6.16648V6.72982H17.5634V6.16648C17.5634 5.48717 17.0127 4.93648 16.3334 4.93648H3.66673ZM17.5634 8.26982H2.43673V13.8332C2.43673 14.5125 2.98742 15.0632 3.66673 15.0632H16.3334C17.0127 15.0632 17.5634 14.5125 17.5634 13.8332V8.26982ZM10.8967 12.4998C10.8967 12.0746 11.2415 11.7298 11.6667 11.7298H15.0001C15.4253 11.7298 15.7701 12.0746 15.7701 12.4998C15.7701 12.9251 15.4253 13.2698 15.0001 13.2698H11.6667C11.2415 13.2698 10.8967 12.9251 10.8967 12.4998Z"" fill=""#212C28""></path></svg>
                                    ");
                    // The order's VMTID is the visible title of the card, between the two icons.
                    __builder2.AddContent(22, item.VMTID);
                    __builder2.AddMarkupContent(23, @"
                                    ");
                    __builder2.AddMarkupContent(24, @"<svg xmlns=""http://www.w3.org/2000/svg"" width=""20"" height=""20"" viewBox=""0 0 20 20"" fill=""none""><path fill-rule=""evenodd"" clip-rule=""evenodd"" d=""M6.91083 15.5889C6.58539 15.2635 6.58539 14.7359 6.91083 14.4104L11.3216 9.99967L6.91083 5.58893C6.58539 5.26349 6.58539 4.73585 6.91083 4.41042C7.23626 4.08498 7.7639 4.08498 8.08934 4.41042L13.0893 9.41042C13.4148 9.73585 13.4148 10.2635 13.0893 10.5889L8.08934 15.5889C7.7639 15.9144 7.23626 15.9144 6.91083 15.5889Z"" fill=""#212C28""></path></svg>");
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(25, "\r\n                            ");
                    __builder2.OpenElement(26, "div");
                    __builder2.AddAttribute(27, "class", "ms-auto hstack");
                    __builder2.OpenElement(28, "div");
                    __builder2.AddAttribute(29, "class", "orange-color heading-4 fw-normal");
                    // The status label is the Description attribute of the order's
                    // OrderTTHStatusEnum value, read through the EnumsNET AsString extension.
                    __builder2.AddContent(30, item.StatusOrder.AsString(EnumFormat.Description));
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(31, "\r\n                                ");
                    __builder2.OpenElement(32, "button");
                    __builder2.AddAttribute(33, "type", "button");
                    // The three-dot button re-runs handleCallDetailOrder through DetailOption on
                    // each click.
                    __builder2.AddAttribute(34, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, DetailOption));
                    __builder2.AddAttribute(35, "class", "hstack position-relative zi-3 align-items-center justify-content-between button-reset call-detail_order");
                    __builder2.AddMarkupContent(36, @"<svg xmlns=""http://www.w3.org/2000/svg"" width=""24"" height=""24"" viewBox=""0 0 24 24"" fill=""none""><circle cx=""20.5"" cy=""5.5"" r=""1.5"" fill=""#212C28""></circle>
                                        <circle cx=""20.5"" cy=""11.5"" r=""1.5"" fill=""#212C28""></circle>
                                        <circle cx=""20.5"" cy=""17.5"" r=""1.5"" fill=""#212C28""></circle></svg>");
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(37, "\r\n                        ");
                    __builder2.OpenElement(38, "div");
                    __builder2.AddAttribute(39, "class", "hstack gap-2");
                    __builder2.OpenElement(40, "table");
                    __builder2.AddAttribute(41, "class", "table product-item_table table-borderless w-100 mb-0");
                    __builder2.OpenElement(42, "tbody");
                    __builder2.OpenElement(43, "tr");
                    __builder2.OpenElement(44, "th");
                    __builder2.AddAttribute(45, "rowspan", "2");
                    __builder2.AddAttribute(46, "class", "px-0");
                    __builder2.OpenElement(47, "div");
                    __builder2.AddAttribute(48, "class", "product-item_image overflow-hidden flex-shrink-0");
                    // A thumbnail is rendered only when the order has a non-empty Photo. Otherwise
                    // the image cell stays empty, but the hidden gallery links below are still
                    // emitted.
                    if(!string.IsNullOrEmpty(item.Photo))
                    {
                        __builder2.OpenElement(49, "a");
                        __builder2.AddAttribute(50, "href", item.Photo);
                        // The main image and the hidden extra images share the data-fancybox value
                        // "file-dinh-kem-" plus the order ID, for example "file-dinh-kem-42".
                        // Fancybox opens links that share a value as one gallery.
                        __builder2.AddAttribute(51, "data-fancybox", "file-dinh-kem-" + item.ID);
                        __builder2.OpenElement(52, "img");
                        __builder2.AddAttribute(53, "src", item.Photo);
                        __builder2.AddAttribute(54, "width", "80");
                        __builder2.AddAttribute(55, "height", "80");
                        __builder2.AddAttribute(56, "class", "mw-100");
                        __builder2.AddAttribute(57, "style", "object-fit:cover");
                        __builder2.CloseElement();
                        __builder2.CloseElement();
                    }
                    __builder2.CloseElement();
                    // Extra images exclude any entry whose Photo equals the main Photo, so the
                    // main picture is not repeated. With images A, B and C and main Photo B,
                    // hidden links are emitted for A and C only. Each hidden link has no content
                    // and exists only as a gallery entry.
                    var lst = item.ListImages.Where(n => n.Photo != item.Photo).ToList();
                    if (lst.Count > 0)
                    {
                        foreach (var img in lst)
                        {
                            __builder2.OpenElement(58, "a");
                            __builder2.AddAttribute(59, "href", img.Photo);
                            __builder2.AddAttribute(60, "data-fancybox", "file-dinh-kem-" + item.ID);
                            __builder2.AddAttribute(61, "style", "display: none");
                            __builder2.CloseElement();
                        }
                    }
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(62, "\r\n                                        ");

                    __builder2.AddMarkupContent(63, "<th class=\"px-0 text-start\">\r\n                                            Ngày tạo\r\n                                        </th>\r\n                                        ");
                    __builder2.AddMarkupContent(64, "<th class=\"px-0 text-center\">\r\n                                            Số đơn\r\n                                        </th>\r\n                                        ");
                    __builder2.AddMarkupContent(65, "<th class=\"px-0 text-end\">\r\n                                            Tổng giá trị\r\n                                        </th>\r\n                                        ");
                    __builder2.AddMarkupContent(66, "<th class=\"px-0 text-end\">\r\n                                            Tỉ giá áp dụng\r\n                                        </th>");
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(67, "\r\n                                    ");
                    __builder2.OpenElement(68, "tr");
                    __builder2.OpenElement(69, "td");
                    __builder2.AddAttribute(70, "class", "px-0 text-start");
                    // Creation date shown as two-digit day, two-digit month and four-digit year
                    // separated by dots.
                    __builder2.AddContent(71, item.CreatedDate.ToString("dd.MM.yyyy"));
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(72, "\r\n                                        ");
                    __builder2.OpenElement(73, "td");
                    __builder2.AddAttribute(74, "class", "px-0 text-center");
                    // CountDetail is shown under the count column.
                    __builder2.AddContent(75, item.CountDetail);
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(76, "\r\n                                        ");
                    __builder2.OpenElement(77, "td");
                    __builder2.AddAttribute(78, "class", "px-0 text-end");
                    // Formats TotalCN with thousands grouping, exactly two decimals and a trailing
                    // yen sign, using the current culture's separators. Under en-US, 1234.5
                    // becomes "1,234.50¥" and 0 becomes "0.00¥".
                    __builder2.AddContent(79, string.Format("{0:#,0.00¥}", item.TotalCN));
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(80, "\r\n                                        ");
                    __builder2.OpenElement(81, "td");
                    __builder2.AddAttribute(82, "class", "px-0 text-end");
                    // ExchangeRate is written as-is and formatted by its own ToString under the
                    // current culture, with no fixed pattern.
                    __builder2.AddContent(83, item.ExchangeRate);
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(84, "\r\n                        ");
                    __builder2.OpenElement(85, "div");
                    __builder2.AddAttribute(86, "class", "product-item_text hstack align-items-start justify-content-between gap-3");
                    __builder2.AddMarkupContent(87, "<div class=\"heading-4 dark-color fw-bold\">\r\n                                Tổng thanh toán\r\n                            </div>\r\n                            ");
                    __builder2.OpenElement(88, "div");
                    __builder2.AddAttribute(89, "class", "heading-4 text-black fw-bold");
                    // Formats TotalVND under vi-VN, whose group separator is a dot, rounding to a
                    // whole number with a trailing "đ". For example, 1234567 becomes "1.234.567đ"
                    // and 1234.6 becomes "1.235đ".
                    __builder2.AddContent(90, string.Format(new CultureInfo("vi-VN"), "{0:#,##0đ}", item.TotalVND));
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(91, "\r\n                        ");
                    __builder2.OpenElement(92, "div");
                    __builder2.AddAttribute(93, "class", "hstack pt-2 align-items-start justify-content-between gap-3");
                    // Unpaid orders get a working payment button. Paid orders get a grey button of
                    // the same shape with no click handler, so nothing happens when it is pressed.
                    if (!item.Paid)
                    {
                        __builder2.OpenElement(94, "div");
                        __builder2.AddAttribute(95, "class", "ms-auto");
                        __builder2.OpenElement(96, "button");
                        __builder2.AddAttribute(97, "type", "button");
                        // The lambda captures this card's item, so each button passes its own
                        // order ID and VMTID to Payment.
                        __builder2.AddAttribute(98, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => await Payment(item.ID, item.VMTID)));
                        __builder2.AddAttribute(99, "class", "button-theme button-gradient_green button-them_sm");
                        __builder2.AddMarkupContent(100, "\r\n                                        Thanh toán\r\n                                    ");
                        __builder2.CloseElement();
                        __builder2.CloseElement();
                    }
                    else
                    {
                        __builder2.AddMarkupContent(101, "<div class=\"ms-auto\"><button type=\"button\" class=\"button-theme button-background_gray button-them_sm\">\r\n                                        Thanh toán\r\n                                    </button></div>");
                    }
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(102, "\r\n                    ");
                    __builder2.OpenElement(103, "div");
                    __builder2.AddAttribute(104, "class", "order-item_floating vstack gap-15px justify-content-between");
                    // Chooses one action per card by status. ChoXyLy offers cancellation, which
                    // stages Huy and opens #modal-cancel. Bootstrap opens the modal through the
                    // data attributes, while the Blazor handler fills Content and model, which the
                    // next render writes into that modal.
                    if (item.StatusOrder == GartaFen.Const.Enum.OrderTTHStatusEnum.ChoXyLy)
                    {
                        __builder2.OpenElement(105, "button");
                        __builder2.AddAttribute(106, "type", "button");
                        __builder2.AddAttribute(107, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => await ActionConfirmOrder(item.ID, item.VMTID, GartaFen.Const.Enum.OrderTTHStatusEnum.Huy)));
                        __builder2.AddAttribute(108, "data-bs-target", "#modal-cancel");
                        __builder2.AddAttribute(109, "data-bs-toggle", "modal");
                        __builder2.AddAttribute(110, "class", "button-reset vstack align-items-center justify-content-center text-center text-nowrap text-white gap-5px flex-fill");
                        __builder2.AddMarkupContent(111, @"<svg xmlns=""http://www.w3.org/2000/svg"" width=""25"" height=""24"" viewBox=""0 0 25 24"" fill=""none""><path d=""M14.5 16.9096C14.31 16.9096 14.12 16.8396 13.97 16.6896L10.01 12.7296C9.71998 12.4396 9.71998 11.9596 10.01 11.6696C10.3 11.3796 10.78 11.3796 11.07 11.6696L15.03 15.6296C15.32 15.9196 15.32 16.3996 15.03 16.6896C14.88 16.8296 14.69 16.9096 14.5 16.9096Z"" fill=""#F0F8EF""></path>
                                        <path d=""M10.4999 16.9497C10.3099 16.9497 10.1199 16.8797 9.96994 16.7297C9.67994 16.4397 9.67994 15.9597 9.96994 15.6697L13.9299 11.7097C14.2199 11.4197 14.6999 11.4197 14.9899 11.7097C15.2799 11.9997 15.2799 12.4797 14.9899 12.7697L11.0299 16.7297C10.8799 16.8797 10.6899 16.9497 10.4999 16.9497Z"" fill=""#F0F8EF""></path>
                                        <path d=""M14.5 6.75H10.5C9.54 6.75 7.75 6.75 7.75 4C7.75 1.25 9.54 1.25 10.5 1.25H14.5C15.46 1.25 17.25 1.25 17.25 4C17.25 4.96 17.25 6.75 14.5 6.75ZM10.5 2.75C9.51 2.75 9.25 2.75 9.25 4C9.25 5.25 9.51 5.25 10.5 5.25H14.5C15.75 5.25 15.75 4.99 15.75 4C15.75 2.75 15.49 2.75 14.5 2.75H10.5Z"" fill=""#F0F8EF""></path>
                                        <path d=""M15.5 22.7504H9.5C3.88 22.7504 2.75 20.1704 2.75 16.0004V10.0004C2.75 5.44042 4.4 3.49042 8.46 3.28042C8.88 3.26042 9.23 3.57042 9.25 3.99042C9.27 4.41042 8.95 4.75042 8.54 4.77042C5.7 4.93042 4.25 5.78042 4.25 10.0004V16.0004C4.25 19.7004 4.98 21.2504 9.5 21.2504H15.5C20.02 21.2504 20.75 19.7004 20.75 16.0004V10.0004C20.75 5.78042 19.3 4.93042 16.46 4.77042C16.05 4.75042 15.73 4.39042 15.75 3.98042C15.77 3.57042 16.13 3.25042 16.54 3.27042C20.6 3.49042 22.25 5.44042 22.25 9.99042V15.9904C22.25 20.1704 21.12 22.7504 15.5 22.7504Z"" fill=""#F0F8EF""></path></svg>
                                    Hủy
                                ");
                        __builder2.CloseElement();
                    }
                    else if (item.StatusOrder == GartaFen.Const.Enum.OrderTTHStatusEnum.CanXacNhan)
                    {
                        __builder2.OpenElement(112, "button");
                        __builder2.AddAttribute(113, "type", "button");
                        // CanXacNhan offers confirmation, which stages ChoXyLy as the new status.
                        // It reuses the same #modal-cancel dialog, whose heading changes only
                        // through Content.
                        __builder2.AddAttribute(114, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => await ActionConfirmOrder(item.ID, item.VMTID, GartaFen.Const.Enum.OrderTTHStatusEnum.ChoXyLy)));
                        __builder2.AddAttribute(115, "data-bs-target", "#modal-cancel");
                        __builder2.AddAttribute(116, "data-bs-toggle", "modal");
                        __builder2.AddAttribute(117, "class", "button-reset vstack align-items-center justify-content-center text-center text-nowrap text-white gap-5px flex-fill");
                        __builder2.AddMarkupContent(118, @"<svg xmlns=""http://www.w3.org/2000/svg"" width=""16"" height=""16"" fill=""currentColor"" class=""bi bi-check2-circle"" viewBox=""0 0 16 16""><path d=""M2.5 8a5.5 5.5 0 0 1 8.25-4.764.5.5 0 0 0 .5-.866A6.5 6.5 0 1 0 14.5 8a.5.5 0 0 0-1 0 5.5 5.5 0 1 1-11 0z""></path>
                                        <path d=""M15.354 3.354a.5.5 0 0 0-.708-.708L8 9.293 5.354 6.646a.5.5 0 1 0-.708.708l3 3a.5.5 0 0 0 .708 0l7-7z""></path></svg>
                                    Xác nhận
                                ");
                        __builder2.CloseElement();
                    }
                    else if (item.StatusOrder == GartaFen.Const.Enum.OrderTTHStatusEnum.HoanThanh && (DateTime.Now - item.ModifiedDate).TotalHours < 24)
                    {
                        __builder2.OpenElement(119, "button");
                        __builder2.AddAttribute(120, "type", "button");
                        __builder2.AddAttribute(121, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => await ActionConfirmOrder(item.ID, item.VMTID, GartaFen.Const.Enum.OrderTTHStatusEnum.KhieuNai)));
                        __builder2.AddAttribute(122, "data-bs-target", "#modal-report");
                        __builder2.AddAttribute(123, "data-bs-toggle", "modal");
                        __builder2.AddAttribute(124, "class", "button-reset vstack align-items-center justify-content-center text-center text-nowrap text-white gap-5px flex-fill");
                        __builder2.AddMarkupContent(125, @"<svg xmlns=""http://www.w3.org/2000/svg"" width=""25"" height=""24"" viewBox=""0 0 25 24"" fill=""none""><path fill-rule=""evenodd"" clip-rule=""evenodd"" d=""M6.94995 1.25C7.36416 1.25 7.69995 1.58579 7.69995 2V22C7.69995 22.4142 7.36416 22.75 6.94995 22.75C6.53574 22.75 6.19995 22.4142 6.19995 22V2C6.19995 1.58579 6.53574 1.25 6.94995 1.25Z"" fill=""#F0F8EF""></path>
                                        <path fill-rule=""evenodd"" clip-rule=""evenodd"" d=""M6.76154 3.7027C6.92584 3.32247 7.36728 3.14742 7.74751 3.31171L15.8453 6.81076C17.5799 7.54721 18.7632 8.67932 18.7998 10.106C18.8361 11.5229 17.725 12.7248 16.094 13.5667L16.0822 13.5727L16.0822 13.5726L7.78219 17.6726C7.41081 17.8561 6.96104 17.7037 6.77759 17.3324C6.59414 16.961 6.74648 16.5112 7.11785 16.3278L15.4118 12.2308C16.8762 11.4735 17.3139 10.6768 17.3003 10.1444C17.2869 9.62171 16.8212 8.8542 15.2571 8.19063L15.2525 8.18868L15.2525 8.18867L7.15253 4.68867C6.7723 4.52437 6.59724 4.08294 6.76154 3.7027Z"" fill=""#F0F8EF""></path></svg>
                                    Khiếu nại
                                ");
                        __builder2.CloseElement();
                    }
                    else if (item.StatusOrder == GartaFen.Const.Enum.OrderTTHStatusEnum.Huy)
                    {
                        __builder2.AddMarkupContent(126, "<button type=\"button\" class=\"button-reset vstack align-items-center justify-content-center text-center text-nowrap text-white gap-5px flex-fill\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"24\" viewBox=\"0 0 25 24\" fill=\"none\"><path d=\"M14.5 16.9096C14.31 16.9096 14.12 16.8396 13.97 16.6896L10.01 12.7296C9.71998 12.4396 9.71998 11.9596 10.01 11.6696C10.3 11.3796 10.78 11.3796 11.07 11.6696L15.03 15.6296C15.32 15.9196 15.32 16.3996 15.03 16.6896C14.88 16.8296 14.69 16.9096 14.5 16.9096Z\" fill=\"#F0F8EF\"></path>\r\n                                        <path d=\"M10.4999 16.9497C10.3099 16.9497 10.1199 16.8797 9.96994 16.7297C9.67994 16.4397 9.67994 15.9597 9.96994 15.6697L13.9299 11.7097C14.2199 11.4197 14.6999 11.4197 14.9899 11.7097C15.2799 11.9997 15.2799 12.4797 14.9899 12.7697L11.0299 16.7297C10.8799 16.8797 10.6899 16.9497 10.4999 16.9497Z\" fill=\"#F0F8EF\"></path>\r\n                                        <path d=\"M14.5 6.75H10.5C9.54 6.75 7.75 6.75 7.75 4C7.75 1.25 9.54 1.25 10.5 1.25H14.5C15.46 1.25 17.25 1.25 17.25 4C17.25 4.96 17.25 6.75 14.5 6.75ZM10.5 2.75C9.51 2.75 9.25 2.75 9.25 4C9.25 5.25 9.51 5.25 10.5 5.25H14.5C15.75 5.25 15.75 4.99 15.75 4C15.75 2.75 15.49 2.75 14.5 2.75H10.5Z\" fill=\"#F0F8EF\"></path>\r\n                                        <path d=\"M15.5 22.7504H9.5C3.88 22.7504 2.75 20.1704 2.75 16.0004V10.0004C2.75 5.44042 4.4 3.49042 8.46 3.28042C8.88 3.26042 9.23 3.57042 9.25 3.99042C9.27 4.41042 8.95 4.75042 8.54 4.77042C5.7 4.93042 4.25 5.78042 4.25 10.0004V16.0004C4.25 19.7004 4.98 21.2504 9.5 21.2504H15.5C20.02 21.2504 20.75 19.7004 20.75 16.0004V10.0004C20.75 5.78042 19.3 4.93042 16.46 4.77042C16.05 4.75042 15.73 4.39042 15.75 3.98042C15.77 3.57042 16.13 3.25042 16.54 3.27042C20.6 3.49042 22.25 5.44042 22.25 9.99042V15.9904C22.25 20.1704 21.12 22.7504 15.5 22.7504Z\" fill=\"#F0F8EF\"></path></svg>\r\n                                    Đã hủy\r\n                                </button>");
                    }
                    else
                    {
                        __builder2.OpenElement(127, "button");
                        __builder2.AddAttribute(128, "type", "button");
                        __builder2.AddAttribute(129, "class", "button-reset vstack align-items-center justify-content-center text-center text-nowrap text-white gap-5px flex-fill");
                        __builder2.AddMarkupContent(130, @"<svg xmlns=""http://www.w3.org/2000/svg"" width=""16"" height=""16"" fill=""currentColor"" class=""bi bi-check"" viewBox=""0 0 16 16""><path d=""M10.97 4.97a.75.75 0 0 1 1.07 1.05l-3.99 4.99a.75.75 0 0 1-1.08.02L4.324 8.384a.75.75 0 1 1 1.06-1.06l2.094 2.093 3.473-4.425a.267.267 0 0 1 .02-.022z""></path></svg>
                                    ");
                        __builder2.AddContent(131, item.StatusOrder.AsString(EnumFormat.Description));
                        __builder2.CloseElement();
                    }

                    // The copy button is static markup hidden with display:none and has no Blazor
                    // handler.
                    __builder2.AddMarkupContent(132, "<button style=\"display:none;\" type=\"button\" data-bs-target=\"#modal-copy_order\" data-bs-toggle=\"modal\" class=\"button-reset vstack align-items-center justify-content-center text-center text-nowrap text-white gap-5px flex-fill\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"25\" viewBox=\"0 0 25 25\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M4.28395 9.31179C3.5895 10.0062 3.19749 11.1659 3.19749 13.1029V16.9245C3.19749 18.8614 3.5895 20.0211 4.28395 20.7155C4.97841 21.41 6.13807 21.802 8.07504 21.802H11.8966C13.8336 21.802 14.9933 21.41 15.6877 20.7155C16.3822 20.0211 16.7742 18.8614 16.7742 16.9245V13.9074C16.7742 13.4909 17.1119 13.1532 17.5284 13.1532C17.945 13.1532 18.2827 13.4909 18.2827 13.9074V16.9245C18.2827 19.0102 17.8702 20.6665 16.7544 21.7822C15.6386 22.898 13.9824 23.3105 11.8966 23.3105H8.07504C5.98929 23.3105 4.33304 22.898 3.21727 21.7822C2.1015 20.6665 1.68896 19.0102 1.68896 16.9245V13.1029C1.68896 11.0171 2.1015 9.36087 3.21727 8.2451C4.33304 7.12933 5.98929 6.7168 8.07504 6.7168H11.0921C11.5087 6.7168 11.8463 7.05449 11.8463 7.47106C11.8463 7.88762 11.5087 8.22532 11.0921 8.22532H8.07504C6.13807 8.22532 4.97841 8.61733 4.28395 9.31179Z\" fill=\"#F0F8EF\"></path>\r\n                                <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M10.8034 6.77423C11.0852 6.65749 11.4097 6.72202 11.6254 6.93774L18.0617 13.3741C18.2774 13.5898 18.342 13.9142 18.2252 14.1961C18.1085 14.4779 17.8335 14.6617 17.5284 14.6617H14.3102C13.0616 14.6617 11.9892 14.4633 11.2627 13.7368C10.5361 13.0103 10.3378 11.9379 10.3378 10.6893V7.47108C10.3378 7.16601 10.5215 6.89098 10.8034 6.77423ZM11.8463 9.29203V10.6893C11.8463 11.8543 12.0502 12.391 12.3293 12.6701C12.6085 12.9493 13.1452 13.1532 14.3102 13.1532H15.7074L11.8463 9.29203Z\" fill=\"#F0F8EF\"></path>\r\n                                <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M11.3435 2.44274C11.3435 2.02617 11.6812 1.68848 12.0978 1.68848H16.1205C16.5371 1.68848 16.8748 2.02617 16.8748 2.44274C16.8748 2.8593 16.5371 3.197 16.1205 3.197H12.0978C11.6812 3.197 11.3435 2.8593 11.3435 2.44274Z\" fill=\"#F0F8EF\"></path>\r\n                                <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M10.4887 3.197C9.23585 3.197 8.22593 4.20692 8.22593 5.45978C8.22593 5.87635 7.88823 6.21404 7.47167 6.21404C7.0551 6.21404 6.71741 5.87635 6.71741 5.45978C6.71741 3.37378 8.40271 1.68848 10.4887 1.68848H13.1236C13.5402 1.68848 13.8779 2.02617 13.8779 2.44274C13.8779 2.8593 13.5402 3.197 13.1236 3.197H10.4887Z\" fill=\"#F0F8EF\"></path>\r\n                                <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M22.5568 7.72266C22.9734 7.72266 23.311 8.06035 23.311 8.47692V14.7021C23.311 16.6775 21.7062 18.2823 19.7308 18.2823C19.3143 18.2823 18.9766 17.9446 18.9766 17.528C18.9766 17.1115 19.3143 16.7738 19.7308 16.7738C20.8731 16.7738 21.8025 15.8443 21.8025 14.7021V8.47692C21.8025 8.06035 22.1402 7.72266 22.5568 7.72266Z\" fill=\"#F0F8EF\"></path>\r\n                                <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M16.2342 1.74591C16.516 1.62917 16.8404 1.6937 17.0562 1.90942L23.0902 7.9435C23.306 8.15922 23.3705 8.48364 23.2537 8.76549C23.137 9.04734 22.862 9.23111 22.5569 9.23111H19.5399C18.3667 9.23111 17.3445 9.04531 16.6495 8.35021C15.9544 7.65511 15.7686 6.63298 15.7686 5.4598V2.44276C15.7686 2.13769 15.9523 1.86266 16.2342 1.74591ZM17.2771 4.26371V5.4598C17.2771 6.54941 17.4684 7.0358 17.7161 7.28353C17.9639 7.53125 18.4503 7.72259 19.5399 7.72259H20.736L17.2771 4.26371Z\" fill=\"#F0F8EF\"></path>\r\n                                <path d=\"M8.03491 18.5343V13.5059\" stroke=\"#F0F8EF\" stroke-width=\"1.50852\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                <path d=\"M10.4887 16.0195H5.46033\" stroke=\"#F0F8EF\" stroke-width=\"1.50852\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>\r\n                            Sao chép\r\n                        </button>");
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                }
                );
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.AddMarkupContent(133, "\r\n\r\n\r\n\r\n");
            // Filter modal. With a static backdrop and keyboard disabled, Bootstrap closes it only
            // through its dismiss controls, not by clicking outside or pressing Escape.
            __builder.OpenElement(134, "div");
            __builder.AddAttribute(135, "class", "modal modal-bottom fade modal-filter");
            __builder.AddAttribute(136, "id", "modal-filter");
            __builder.AddAttribute(137, "data-bs-backdrop", "static");
            __builder.AddAttribute(138, "data-bs-keyboard", "false");
            __builder.OpenElement(139, "div");
            __builder.AddAttribute(140, "class", "modal-dialog modal-dialog-centered");
            __builder.OpenElement(141, "div");
            __builder.AddAttribute(142, "class", "modal-content border-0 px-3");
            __builder.AddMarkupContent(143, "<div class=\"modal-header px-0 hstack\"><div class=\"hstack gap-3 align-items-center primary-color heading-3\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.5 4.33837C5.89816 4.33837 5.36364 4.82022 5.36364 5.5429V7.59507C5.36364 7.73494 5.41736 7.97279 5.54262 8.24704C5.66524 8.51551 5.82704 8.75416 5.98212 8.90637L5.99432 8.91866L9.44886 12.4876C9.46217 12.5014 9.47488 12.5157 9.48696 12.5305C9.71752 12.8134 9.93082 13.1853 10.0876 13.57C10.2429 13.951 10.3636 14.3957 10.3636 14.8223V19.5512C10.3636 20.4138 11.3759 20.956 12.1376 20.5011L13.404 19.7021C13.4099 19.6983 13.4159 19.6947 13.4219 19.6911C13.5047 19.6424 13.6344 19.5115 13.7474 19.2982C13.8582 19.089 13.9091 18.8827 13.9091 18.7481V14.9115C13.9091 14.4517 14.024 13.9614 14.2132 13.5237C14.3998 13.092 14.6804 12.6615 15.0553 12.352L18.9402 8.98245C19.0943 8.82674 19.2727 8.56993 19.4134 8.26617C19.5589 7.95189 19.6364 7.64724 19.6364 7.41662V5.45368C19.6364 4.84179 19.1234 4.33837 18.5 4.33837H6.5ZM4 5.5429C4 4.12419 5.10184 3 6.5 3H18.5C19.8766 3 21 4.10263 21 5.45368V7.41662C21 7.89978 20.8502 8.39816 20.6548 8.81999C20.4586 9.24362 20.1887 9.65002 19.8912 9.94197C19.8813 9.95169 19.8711 9.96111 19.8606 9.97022L15.9515 13.3608C15.9466 13.365 15.9416 13.3693 15.9365 13.3734C15.7701 13.5095 15.5988 13.7451 15.4686 14.0464C15.3396 14.3448 15.2727 14.6575 15.2727 14.9115V18.7481C15.2727 19.1489 15.1418 19.5672 14.9572 19.9157C14.7764 20.2569 14.5004 20.6132 14.1337 20.8327L12.8687 21.6309L12.8573 21.6379C11.2559 22.6051 9 21.5418 9 19.5512V14.8223C9 14.6243 8.93891 14.3551 8.82149 14.067C8.71027 13.7941 8.56741 13.5505 8.4385 13.387L5.01125 9.84621C4.71477 9.55312 4.46984 9.17011 4.29829 8.7945C4.1281 8.42188 4 7.99054 4 7.59507V5.5429Z\" fill=\"#1A8917\" stroke=\"#1A8917\" stroke-width=\"0.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>\r\n                    Bộ lọc\r\n                </div>\r\n                <div class=\"ms-auto\"><button type=\"button\" class=\"button-reset\" data-bs-dismiss=\"modal\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M5 5L12 12M12 12L19 19M12 12L19 5M12 12L5 19\" stroke=\"#444444\" stroke-width=\"1.8\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg></button></div></div>\r\n            ");
            __builder.OpenElement(144, "div");
            __builder.AddAttribute(145, "class", "modal-body px-0");
            __builder.OpenElement(146, "div");
            __builder.AddAttribute(147, "class", "filter-list vstack gap-3");
            __builder.OpenElement(148, "div");
            __builder.AddAttribute(149, "class", "filter-item vstack gap-2");
            __builder.AddMarkupContent(150, "<label for class=\"filter-item_label heading-4\">\r\n                            Tìm kiếm\r\n                        </label>\r\n                        ");
            __builder.OpenElement(151, "div");
            __builder.AddAttribute(152, "class", "filter-item_input position-relative");
            __builder.OpenElement(153, "div");
            __builder.AddAttribute(154, "class", "filter-item_input__wrapper position");
            __builder.OpenElement(155, "input");
            __builder.AddAttribute(156, "type", "text");
            __builder.AddAttribute(157, "placeholder", "Tìm kiếm...");
            __builder.AddAttribute(158, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(Search.KeySearch));
            // The search text is written to Search.KeySearch on the change event, not on each
            // keystroke. Nothing is fetched until Apply runs TimKiem.
            __builder.AddAttribute(159, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => Search.KeySearch = __value, Search.KeySearch));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(160, "\r\n                                ");
            __builder.AddMarkupContent(161, @"<svg xmlns=""http://www.w3.org/2000/svg"" width=""24"" height=""24"" viewBox=""0 0 24 24"" fill=""none""><path fill-rule=""evenodd"" clip-rule=""evenodd"" d=""M10.8989 4.92135C7.59758 4.92135 4.92135 7.59758 4.92135 10.8989C4.92135 14.2002 7.59758 16.8764 10.8989 16.8764C12.5498 16.8764 14.0429 16.2084 15.1256 15.1256C16.2084 14.0429 16.8764 12.5498 16.8764 10.8989C16.8764 7.59758 14.2002 4.92135 10.8989 4.92135ZM3 10.8989C3 6.53645 6.53645 3 10.8989 3C15.2613 3 18.7978 6.53645 18.7978 10.8989C18.7978 12.7335 18.1714 14.4231 17.1223 15.7637L21.7186 20.36C22.0938 20.7352 22.0938 21.3435 21.7186 21.7186C21.3435 22.0938 20.7352 22.0938 20.36 21.7186L15.7637 17.1223C14.4231 18.1714 12.7335 18.7978 10.8989 18.7978C6.53645 18.7978 3 15.2613 3 10.8989Z"" fill=""#191E24""></path></svg>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(162, "\r\n                    ");
            __builder.OpenElement(163, "div");
            __builder.AddAttribute(164, "class", "filter-item vstack gap-2");
            __builder.AddMarkupContent(165, "<label for class=\"filter-item_label heading-4\">\r\n                            Trạng thái\r\n                        </label>\r\n                        ");
            __builder.OpenElement(166, "div");
            __builder.AddAttribute(167, "class", "filter-item_select position-relative filter-dropdown");
            __builder.AddMarkupContent(168, "<div class=\"filter-dropdown_call filter-item_select_text heading-4 fw-normal p-3 gap-2 hstack justify-content-between\"><span>\r\n                                    Tất cả đơn\r\n                                </span>\r\n                                <svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M5.29289 8.29289C5.68342 7.90237 6.31658 7.90237 6.70711 8.29289L12 13.5858L17.2929 8.29289C17.6834 7.90237 18.3166 7.90237 18.7071 8.29289C19.0976 8.68342 19.0976 9.31658 18.7071 9.70711L12.7071 15.7071C12.3166 16.0976 11.6834 16.0976 11.2929 15.7071L5.29289 9.70711C4.90237 9.31658 4.90237 8.68342 5.29289 8.29289Z\" fill=\"#191E24\"></path></svg></div>\r\n                            ");
            __builder.OpenElement(169, "div");
            __builder.AddAttribute(170, "class", "filter-dropdown_list filter-item_list hstack gap-2 flex-wrap");
            __builder.OpenElement(171, "button");
            __builder.AddAttribute(172, "type", "button");
            // The "all orders" choice clears the status filter through ChangeStatus(0). Its
            // is-active class is fixed in the markup and is not switched by any C# code here.
            __builder.AddAttribute(173, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, () =>
            {
                ChangeStatus(0);
            }
            ));
            __builder.AddAttribute(174, "class", "filter-item_list--choose filter-dropdown_choose is-active");
            __builder.AddMarkupContent(175, "\r\n                                    Tất cả đơn\r\n                                ");
            __builder.CloseElement();
            // One button per value of OrderTTHStatusEnum, each labelled with its description and
            // passing its numeric value. The foreach variable is a fresh variable on each pass, so
            // each lambda keeps its own status. An enum member whose numeric value is 0 would be
            // treated like the "all orders" button by ChangeStatus.
            foreach (var item in Enum.GetValues(typeof(OrderTTHStatusEnum)).Cast<OrderTTHStatusEnum>().ToList())
            {
                __builder.OpenElement(176, "button");
                __builder.AddAttribute(177, "type", "button");
                __builder.AddAttribute(178, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, () =>
                {
                    ChangeStatus((int)item);
                }
                ));
                __builder.AddAttribute(179, "class", "filter-item_list--choose filter-dropdown_choose");
                __builder.AddContent(180, item.AsString(EnumFormat.Description));
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(181, "\r\n                    ");
            __builder.OpenElement(182, "div");
            __builder.AddAttribute(183, "class", "row elvinex-date");
            __builder.OpenElement(184, "div");
            __builder.AddAttribute(185, "class", "col-6");
            __builder.OpenElement(186, "div");
            __builder.AddAttribute(187, "class", "filter-item vstack gap-2");
            __builder.AddMarkupContent(188, "<label for class=\"filter-item_label heading-4\">\r\n                                    Từ ngày\r\n                                </label>\r\n                                ");
            __builder.OpenElement(189, "div");
            __builder.AddAttribute(190, "class", "filter-item_input position-relative");
            __builder.OpenElement(191, "div");
            __builder.AddAttribute(192, "class", "filter-item_input__wrapper position");
            __builder.OpenElement(193, "input");
            __builder.AddAttribute(194, "type", "text");
            __builder.AddAttribute(195, "class", "handle-init_material");
            // The date inputs are readonly, so the user cannot type into them. Search.DateFrom
            // changes only when a change event reaches the binder below or when RemoveDate clears
            // it.
            __builder.AddAttribute(196, "readonly");
            __builder.AddAttribute(197, "placeholder", "__/__/____");
            __builder.AddAttribute(198, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(Search.DateFrom));
            __builder.AddAttribute(199, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => Search.DateFrom = __value, Search.DateFrom));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            // When no start date is set, a calendar icon is shown. Once a date is set, a clear
            // link replaces it, and RemoveDate(true) empties the value; the re-render after the
            // handler swaps the icon back.
            if (string.IsNullOrEmpty(Search.DateFrom)) {
                __builder.AddMarkupContent(200, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M8 2V5\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path d=\"M16 2V5\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path d=\"M3.5 9.08984H20.5\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path d=\"M21 8.5V17C21 20 19.5 22 16 22H8C4.5 22 3 20 3 17V8.5C3 5.5 4.5 3.5 8 3.5H16C19.5 3.5 21 5.5 21 8.5Z\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path d=\"M11.9955 13.7002H12.0045\" stroke=\"#444444\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path d=\"M8.29431 13.7002H8.30329\" stroke=\"#444444\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path d=\"M8.29431 16.7002H8.30329\" stroke=\"#444444\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>");
            }
            else
            {
                __builder.OpenElement(201, "a");
                __builder.AddAttribute(202, "href", "javascript:;");
                __builder.AddAttribute(203, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => await RemoveDate(true)));
                __builder.AddMarkupContent(204, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M5 5L12 12M12 12L19 19M12 12L19 5M12 12L5 19\" stroke=\"#444444\" stroke-width=\"1.8\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>");
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(205, "\r\n                        ");
            __builder.OpenElement(206, "div");
            __builder.AddAttribute(207, "class", "col-6");
            __builder.OpenElement(208, "div");
            __builder.AddAttribute(209, "class", "filter-item vstack gap-2");
            __builder.AddMarkupContent(210, "<label for class=\"filter-item_label heading-4\">\r\n                                    Đến ngày\r\n                                </label>\r\n                                ");
            __builder.OpenElement(211, "div");
            __builder.AddAttribute(212, "class", "filter-item_input position-relative");
            __builder.OpenElement(213, "div");
            __builder.AddAttribute(214, "class", "filter-item_input__wrapper position");
            __builder.OpenElement(215, "input");
            __builder.AddAttribute(216, "type", "text");
            __builder.AddAttribute(217, "class", "handle-init_material");
            __builder.AddAttribute(218, "readonly");
            __builder.AddAttribute(219, "placeholder", "__/__/____");
            __builder.AddAttribute(220, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(Search.DateTo));
            __builder.AddAttribute(221, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => Search.DateTo = __value, Search.DateTo));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            // The end date follows the same pattern: calendar icon when empty, otherwise a clear
            // link calling RemoveDate(false).
            if (string.IsNullOrEmpty(Search.DateTo)) {
                __builder.AddMarkupContent(222, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M8 2V5\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path d=\"M16 2V5\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path d=\"M3.5 9.08984H20.5\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path d=\"M21 8.5V17C21 20 19.5 22 16 22H8C4.5 22 3 20 3 17V8.5C3 5.5 4.5 3.5 8 3.5H16C19.5 3.5 21 5.5 21 8.5Z\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path d=\"M11.9955 13.7002H12.0045\" stroke=\"#444444\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path d=\"M8.29431 13.7002H8.30329\" stroke=\"#444444\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path d=\"M8.29431 16.7002H8.30329\" stroke=\"#444444\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>");
            }
            else
            {
                __builder.OpenElement(223, "a");
                __builder.AddAttribute(224, "href", "javascript:;");
                __builder.AddAttribute(225, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => await RemoveDate(false)));
                __builder.AddMarkupContent(226, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M5 5L12 12M12 12L19 19M12 12L19 5M12 12L5 19\" stroke=\"#444444\" stroke-width=\"1.8\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>");
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(227, "\r\n\r\n                    ");
            __builder.OpenElement(228, "div");
            __builder.AddAttribute(229, "class", "row");
            __builder.OpenElement(230, "div");
            __builder.AddAttribute(231, "class", "col-6");
            __builder.OpenElement(232, "div");
            __builder.AddAttribute(233, "class", "hstack gap-4 align-items-center justify-content-center");
            __builder.OpenElement(234, "a");
            __builder.AddAttribute(235, "href", "javascript:;");
            __builder.AddAttribute(236, "data-bs-dismiss", "modal");
            __builder.AddAttribute(237, "class", "button-theme button-gradient_green flex-fill");
            // Apply both dismisses the modal through Bootstrap and runs TimKiem, which restarts
            // the list from page 1 with the current filters.
            __builder.AddAttribute(238, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => await TimKiem()));
            __builder.AddMarkupContent(239, "\r\n                                    Áp dụng\r\n                                ");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(240, "\r\n                        ");
            __builder.AddMarkupContent(241, "<div class=\"col-6\"><div class=\"hstack gap-4 align-items-center justify-content-center\"><button data-bs-dismiss=\"modal\" type=\"button\" class=\"button-theme button-outline_green flex-fill\">\r\n                                    Hủy\r\n                                </button></div></div>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(242, "\r\n\r\n");
            // The cancel/confirm dialog shared by the ChoXyLy and CanXacNhan actions. Its heading
            // is Content followed by "?", and its confirm button submits the staged model.
            __builder.OpenElement(243, "div");
            __builder.AddAttribute(244, "class", "modal modal-bottom fade modal-notification");
            __builder.AddAttribute(245, "id", "modal-cancel");
            __builder.AddAttribute(246, "data-bs-backdrop", "static");
            __builder.AddAttribute(247, "data-bs-keyboard", "false");
            __builder.OpenElement(248, "div");
            __builder.AddAttribute(249, "class", "modal-dialog modal-dialog-centered");
            __builder.OpenElement(250, "div");
            __builder.AddAttribute(251, "class", "modal-content border-0");
            __builder.OpenElement(252, "div");
            __builder.AddAttribute(253, "class", "modal-body bg-white");
            __builder.OpenElement(254, "div");
            __builder.AddAttribute(255, "class", "vstack align-items-center justify-content-center gap-15px");
            __builder.AddMarkupContent(256, @"<svg xmlns=""http://www.w3.org/2000/svg"" width=""58"" height=""58"" viewBox=""0 0 58 58"" fill=""none""><path opacity=""0.4"" d=""M28.9999 53.1663C42.3468 53.1663 53.1666 42.3466 53.1666 28.9997C53.1666 15.6528 42.3468 4.83301 28.9999 4.83301C15.653 4.83301 4.83325 15.6528 4.83325 28.9997C4.83325 42.3466 15.653 53.1663 28.9999 53.1663Z"" fill=""#E9750E""></path>
                        <path d=""M29 33.2288C29.9908 33.2288 30.8125 32.4072 30.8125 31.4163V19.333C30.8125 18.3422 29.9908 17.5205 29 17.5205C28.0092 17.5205 27.1875 18.3422 27.1875 19.333V31.4163C27.1875 32.4072 28.0092 33.2288 29 33.2288Z"" fill=""#E9750E""></path>
                        <path d=""M31.2233 37.748C31.1024 37.458 30.9333 37.1921 30.7158 36.9505C30.4741 36.733 30.2083 36.5638 29.9183 36.443C29.3383 36.2013 28.6616 36.2013 28.0816 36.443C27.7916 36.5638 27.5258 36.733 27.2841 36.9505C27.0666 37.1921 26.8974 37.458 26.7766 37.748C26.6558 38.038 26.5833 38.3521 26.5833 38.6663C26.5833 38.9805 26.6558 39.2946 26.7766 39.5846C26.8974 39.8988 27.0666 40.1405 27.2841 40.3821C27.5258 40.5996 27.7916 40.7688 28.0816 40.8896C28.3716 41.0105 28.6858 41.083 28.9999 41.083C29.3141 41.083 29.6283 41.0105 29.9183 40.8896C30.2083 40.7688 30.4741 40.5996 30.7158 40.3821C30.9333 40.1405 31.1024 39.8988 31.2233 39.5846C31.3441 39.2946 31.4166 38.9805 31.4166 38.6663C31.4166 38.3521 31.3441 38.038 31.2233 37.748Z"" fill=""#E9750E""></path></svg>
                    ");
            __builder.OpenElement(257, "div");
            __builder.AddAttribute(258, "class", "heading-3 text-black text-center");
            __builder.AddContent(259, Content);
            __builder.AddMarkupContent(260, "?\r\n                    ");
            __builder.CloseElement();
            __builder.AddMarkupContent(261, "\r\n                    ");
            __builder.OpenElement(262, "div");
            __builder.AddAttribute(263, "class", "text-center hstack gap-2 w-100");
            __builder.OpenElement(264, "button");
            __builder.AddAttribute(265, "type", "button");
            // Submits whatever ActionConfirmOrder last staged in model and closes the dialog. If
            // no action was chosen since the page opened, model is the initial empty
            // UpdateOrderTTHModel.
            __builder.AddAttribute(266, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => await ConfirmOrder()));
            __builder.AddAttribute(267, "data-bs-dismiss", "modal");
            __builder.AddAttribute(268, "class", "button-theme button-gradient_green flex-fill w-50");
            __builder.AddMarkupContent(269, "\r\n                            Xác nhận\r\n                        ");
            __builder.CloseElement();
            __builder.AddMarkupContent(270, "\r\n                        ");
            __builder.AddMarkupContent(271, "<button data-bs-dismiss=\"modal\" type=\"button\" class=\"button-theme button-outline_green flex-fill w-50\">\r\n                            Đóng\r\n                        </button>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(272, "\r\n\r\n");
            // Static copy-confirmation modal. Its copy button has no handler, and it is opened
            // only by the hidden copy button.
            __builder.AddMarkupContent(273, "<div class=\"modal modal-bottom fade modal-notification\" id=\"modal-copy_order\" data-bs-backdrop=\"static\" data-bs-keyboard=\"false\"><div class=\"modal-dialog modal-dialog-centered\"><div class=\"modal-content border-0\"><div class=\"modal-body bg-white\"><div class=\"vstack align-items-center justify-content-center gap-15px\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M28.9999 53.1663C42.3468 53.1663 53.1666 42.3466 53.1666 28.9997C53.1666 15.6528 42.3468 4.83301 28.9999 4.83301C15.653 4.83301 4.83325 15.6528 4.83325 28.9997C4.83325 42.3466 15.653 53.1663 28.9999 53.1663Z\" fill=\"#E9750E\"></path>\r\n                        <path d=\"M29 33.2288C29.9908 33.2288 30.8125 32.4072 30.8125 31.4163V19.333C30.8125 18.3422 29.9908 17.5205 29 17.5205C28.0092 17.5205 27.1875 18.3422 27.1875 19.333V31.4163C27.1875 32.4072 28.0092 33.2288 29 33.2288Z\" fill=\"#E9750E\"></path>\r\n                        <path d=\"M31.2233 37.748C31.1024 37.458 30.9333 37.1921 30.7158 36.9505C30.4741 36.733 30.2083 36.5638 29.9183 36.443C29.3383 36.2013 28.6616 36.2013 28.0816 36.443C27.7916 36.5638 27.5258 36.733 27.2841 36.9505C27.0666 37.1921 26.8974 37.458 26.7766 37.748C26.6558 38.038 26.5833 38.3521 26.5833 38.6663C26.5833 38.9805 26.6558 39.2946 26.7766 39.5846C26.8974 39.8988 27.0666 40.1405 27.2841 40.3821C27.5258 40.5996 27.7916 40.7688 28.0816 40.8896C28.3716 41.0105 28.6858 41.083 28.9999 41.083C29.3141 41.083 29.6283 41.0105 29.9183 40.8896C30.2083 40.7688 30.4741 40.5996 30.7158 40.3821C30.9333 40.1405 31.1024 39.8988 31.2233 39.5846C31.3441 39.2946 31.4166 38.9805 31.4166 38.6663C31.4166 38.3521 31.3441 38.038 31.2233 37.748Z\" fill=\"#E9750E\"></path></svg>\r\n                    <div class=\"heading-3 text-black text-center\">\r\n                        Sao chép DHTQ940593Q thành đơn hàng tương tự?\r\n                    </div>\r\n                    <div class=\"text-center hstack gap-2 w-100\"><button type=\"button\" class=\"button-theme button-gradient_green flex-fill w-50\">\r\n                            Sao chép\r\n                        </button>\r\n                        <button data-bs-dismiss=\"modal\" type=\"button\" class=\"button-theme button-outline_green flex-fill w-50\">\r\n                            Đóng\r\n                        </button></div></div></div></div></div></div>\r\n\r\n");
            // Complaint dialog. Its header shows Content, which ActionConfirmOrder sets to the
            // order's VMTID for KhieuNai. Its textarea fills model.Content before submission.
            __builder.OpenElement(274, "div");
            __builder.AddAttribute(275, "class", "modal modal-bottom fade modal-theme");
            __builder.AddAttribute(276, "id", "modal-report");
            __builder.AddAttribute(277, "data-bs-backdrop", "static");
            __builder.AddAttribute(278, "data-bs-keyboard", "false");
            __builder.OpenElement(279, "div");
            __builder.AddAttribute(280, "class", "modal-dialog modal-dialog-scrollable modal-dialog-centered");
            __builder.OpenElement(281, "div");
            __builder.AddAttribute(282, "class", "modal-content modal-theme_inner border-0");
            __builder.OpenElement(283, "div");
            __builder.AddAttribute(284, "class", "modal-header pb-0 border-bottom-0 vstack");
            __builder.OpenElement(285, "div");
            __builder.AddAttribute(286, "class", "modal-theme_header hstack w-100 gap-2 align-items-center primary-color heading-3");
            __builder.AddMarkupContent(287, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"24\" viewBox=\"0 0 25 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.94995 1.25C7.36416 1.25 7.69995 1.58579 7.69995 2V22C7.69995 22.4142 7.36416 22.75 6.94995 22.75C6.53574 22.75 6.19995 22.4142 6.19995 22V2C6.19995 1.58579 6.53574 1.25 6.94995 1.25Z\" fill=\"#178317\"></path>\r\n                        <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.76154 3.7027C6.92584 3.32247 7.36728 3.14742 7.74751 3.31171L15.8453 6.81076C17.5799 7.54721 18.7632 8.67932 18.7998 10.106C18.8361 11.5229 17.725 12.7248 16.094 13.5667L16.0822 13.5727L16.0822 13.5726L7.78219 17.6726C7.41081 17.8561 6.96104 17.7037 6.77759 17.3324C6.59414 16.961 6.74648 16.5112 7.11785 16.3278L15.4118 12.2308C16.8762 11.4735 17.3139 10.6768 17.3003 10.1444C17.2869 9.62171 16.8212 8.8542 15.2571 8.19063L15.2525 8.18868L15.2525 8.18867L7.15253 4.68867C6.7723 4.52437 6.59724 4.08294 6.76154 3.7027Z\" fill=\"#178317\"></path></svg>\r\n                    Khiếu nại đơn ");
            __builder.AddContent(288, Content);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(289, "\r\n            ");
            __builder.OpenElement(290, "div");
            __builder.AddAttribute(291, "class", "modal-body bg-transparent vstack gap-15px");
            __builder.AddAttribute(292, "style", "height:150px;");
            __builder.OpenElement(293, "div");
            __builder.AddAttribute(294, "class", "modal-theme_body flex-fill w-100 vstack gap-10px");
            __builder.OpenElement(295, "div");
            __builder.AddAttribute(296, "class", "vstack gap-15px");
            __builder.OpenElement(297, "div");
            __builder.AddAttribute(298, "class", "product-choose p-3 bg-white align-items-start hstack gap-2");
            __builder.OpenElement(299, "div");
            __builder.AddAttribute(300, "class", "product-choose_content flex-fill");
            __builder.OpenElement(301, "div");
            __builder.AddAttribute(302, "class", "vstack gap-10px");
            __builder.OpenElement(303, "div");
            __builder.AddAttribute(304, "class", "product-choose_input vstack gap-2");
            __builder.AddMarkupContent(305, "<div class=\"heading-4 black-50-color\">\r\n                                            Mô tả chi tiết vấn đề\r\n                                        </div>\r\n                                        ");
            __builder.OpenElement(306, "textarea");
            __builder.AddAttribute(307, "row", "3");
            __builder.AddAttribute(308, "class", "form-control");
            __builder.AddAttribute(309, "placeholder", "Nhập nội dung");
            __builder.AddAttribute(310, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(model.Content));
            // Complaint text reaches model.Content on the textarea's change event. Because
            // ActionConfirmOrder creates a new model each time, text from an earlier complaint is
            // not carried over.
            __builder.AddAttribute(311, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => model.Content = __value, model.Content));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(312, "\r\n            ");
            __builder.OpenElement(313, "div");
            __builder.AddAttribute(314, "class", "modal-footer border-top-0");
            __builder.OpenElement(315, "div");
            __builder.AddAttribute(316, "class", "modal-theme_footer m-0 w-100");
            __builder.OpenElement(317, "div");
            __builder.AddAttribute(318, "class", "text-center hstack gap-2 w-100");
            __builder.OpenElement(319, "button");
            // Sends the complaint through the same ConfirmOrder path as cancel and confirm, since
            // model already carries the KhieuNai status.
            __builder.AddAttribute(320, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => await ConfirmOrder()));
            __builder.AddAttribute(321, "data-bs-dismiss", "modal");
            __builder.AddAttribute(322, "type", "button");
            __builder.AddAttribute(323, "class", "button-theme button-gradient_green flex-fill w-50");
            __builder.AddMarkupContent(324, "\r\n                            Gửi khiếu nại\r\n                        ");
            __builder.CloseElement();
            __builder.AddMarkupContent(325, "\r\n                        ");
            __builder.AddMarkupContent(326, "<button data-bs-dismiss=\"modal\" type=\"button\" class=\"button-theme button-outline_green flex-fill w-50\">\r\n                            Đóng\r\n                        </button>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(327, "\r\n\r\n");
            // The notification popup is re-rendered with the current Content, so after
            // ConfirmOrder it receives the success or failure message.
            __builder.OpenComponent<GartaFen.Shared.Component.PopupNotification>(328);
            __builder.AddComponentParameter(329, "Content", Content);
            __builder.CloseComponent();
            __builder.AddMarkupContent(330, "\r\n");
            __builder.OpenComponent<GartaFen.Shared.Component.Payment>(331);
            // Captures the Payment component instance into PaymentPopup once it has rendered. The
            // Payment handler calls Show on it.
            __builder.AddComponentReferenceCapture(332, (__value) => {
                PaymentPopup = (GartaFen.Shared.Component.Payment)__value;
            }
            );
            __builder.CloseComponent();
            // The one-pixel sentinel div rendered after the list while _enumerationCompleted is
            // false. Its reference is captured into _lastItemIndicator and handed to LoadMoreTTH
            // on the first render.
            if (!_enumerationCompleted)
            {
                __builder.OpenElement(333, "div");
                __builder.AddAttribute(334, "style", "height:1px;flex-shrink:0");
                __builder.AddElementReferenceCapture(335, (__value) => {
                    _lastItemIndicator = __value;
                }
                );
                __builder.CloseElement();
            }
        }

        /// <summary>
        /// Only records the chosen status in the filter and does not fetch; TimKiem applies it. A
        /// non-zero value is stored as its decimal text, so ChangeStatus(3) sets StatusOrder to
        /// "3", while 0 sets it to an empty string.
        /// </summary>
        private void ChangeStatus(int Staus)
        {
            status_active = Staus;
            if(Staus != 0)
                Search.StatusOrder = Staus.ToString();
            else
                Search.StatusOrder = "";
        }

        /// <summary>
        /// Starts a fresh search: page 1, a new empty list, then one fetch. The reset is needed
        /// because GetTTH appends, so skipping it would add the filtered results after the old
        /// ones.
        /// </summary>
        private async Task TimKiem()
        {
            Search.PageNumber = 1;
            Tths = new List<OrderTTHModel>();
            await GetTTH();
        }

        /// <summary>
        /// Used only during the first render to import the two script modules; later script calls
        /// go through those module references.
        /// </summary>
        [Inject] private IJSRuntime JS { get; set; }

        /// <summary>
        /// Re-invokes the app.js detail handler on each click of a card's three-dot button. It
        /// depends on file having been replaced in the first OnAfterRenderAsync.
        /// </summary>
        private async Task DetailOption()
        {
            await file.Value.InvokeVoidAsync("handleCallDetailOrder");
        }

        /// <summary>
        /// Fetches one page for the current Search and appends its Items to Tths, so the page
        /// number and list reset are the callers' job. When called from an event handler, the
        /// render Blazor performs at the first await shows the Loading component until isLoading is
        /// cleared. The explicit StateHasChanged covers calls that come from script, which Blazor
        /// does not re-render on its own.
        /// </summary>
        private async Task GetTTH()
        {
            isLoading = true;
            var lst = await api.Get_OrderPayment(Search);
            Tths.AddRange(lst.Items);
            isLoading = false;
            StateHasChanged();
        }

        /// <summary>
        /// Clears only the chosen date field and does not refetch. The list changes only after
        /// Apply.
        /// </summary>
        private async Task RemoveDate(bool from)
        {
            if (from) Search.DateFrom = "";
            else Search.DateTo = "";
        }

        private bool _loading;
        /// <summary>
        /// Controls whether the scroll sentinel div is rendered at the end of BuildRenderTree.
        /// </summary>
        private bool _enumerationCompleted;

        /// <summary>
        /// Opens the modal with id "modal-payment" through dev.js, then hands the order ID, its
        /// code and OrderEnum.TTH to the payment component. PaymentPopup must already be captured,
        /// which happens on the first render.
        /// </summary>
        private async Task Payment(int OrderId, string Code)
        {
            await tt.Value.InvokeVoidAsync("openModal", "modal-payment");
            await PaymentPopup.Show(OrderId, Code, OrderEnum.TTH);
        }

        /// <summary>
        /// Stages a status change without sending it. It resets model, records the ID and target
        /// status, and sets Content for the dialog: a cancel prompt with the VMTID for Huy, a
        /// confirm prompt with the VMTID for ChoXyLy, and the bare VMTID for KhieuNai, which the
        /// complaint header follows with its own text. Any other status updates model but leaves
        /// Content as it was.
        /// </summary>
        private async Task ActionConfirmOrder(int Id, string VMTID, OrderTTHStatusEnum Status)
        {
            model = new UpdateOrderTTHModel();
            if (Status == OrderTTHStatusEnum.Huy) Content = "Hủy đơn hàng " + VMTID;
            if (Status == OrderTTHStatusEnum.ChoXyLy) Content = "Xác nhận đơn hàng " + VMTID;
            if (Status == OrderTTHStatusEnum.KhieuNai) Content = VMTID;
            model.ID = Id;
            model.Status = Status;


        }

        /// <summary>
        /// Sends the staged model. On success it reloads from page 1, because statuses and
        /// available actions may have changed, then sets the success text and opens
        /// "modal-success". On failure it leaves the list untouched, sets a retry message and opens
        /// "modal-fail". Content is set before the modal opens, so the popup shows the new message
        /// once rendered.
        /// </summary>
        private async Task ConfirmOrder()
        {
            if (await api.Update_Status_OrderTTH(model))
            {
                Search.PageNumber = 1;
                Tths = new List<OrderTTHModel>();
                await GetTTH();
                Content = "Thành công";
                await tt.Value.InvokeVoidAsync("openModal", "modal-success");
            }
            else
            {
                Content = "Không thành công, vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }
        }

        /// <summary>
        /// Backend service used for Get_OrderPayment and Update_Status_OrderTTH.
        /// </summary>
        [Inject] private IServices api { get; set; }

        /// <summary>
        /// Separate dev.js module reference, used only to call LoadMoreTTH on the first render.
        /// </summary>
        private IJSObjectReference _module;

        /// <summary>
        /// Lets script call back into this component. It is created once on the first render and
        /// passed to LoadMoreTTH.
        /// </summary>
        private DotNetObjectReference<OrderTTH> _currentComponentReference;
        /// <summary>
        /// Holds the object returned by LoadMoreTTH.
        /// </summary>
        private IJSObjectReference _instance;
        /// <summary>
        /// Filled by the sentinel div's reference capture during render and passed to LoadMoreTTH.
        /// </summary>
        private ElementReference _lastItemIndicator;

        /// <summary>
        /// Exposed to script as LoadMoreOrderTTH and reachable through the reference passed to
        /// LoadMoreTTH. It loads the next page and appends it, but only when at least one order is
        /// already loaded. If the first page was empty, repeated calls do not advance PageNumber.
        /// For example, after page 1 a call requests page 2 and appends its items.
        /// </summary>
        [JSInvokable("LoadMoreOrderTTH")]
        public async Task JStoCSCall()
        { 
            if(Tths.Count > 0)
            {
                Search.PageNumber += 1;
                isLoading = true;
                await GetTTH();
                StateHasChanged();
            }
        }
    }
}
namespace __Blazor.GartaFen.Pages.Order.OrderTTH
{
    /// <summary>
    /// Holds the generic helper that renders Virtualize, letting the item type be inferred from the
    /// collection passed in.
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// Opens a Virtualize component for TItem and sets its Items, ItemSize and ChildContent
        /// parameters under the given sequence numbers. OrderTTH calls it with Tths, an item height
        /// of 30 and the per-order card fragment.
        /// </summary>
        public static void CreateVirtualize_0<TItem>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.Collections.Generic.ICollection<TItem> __arg0, int __seq1, global::System.Single __arg1, int __seq2, global::Microsoft.AspNetCore.Components.RenderFragment<TItem> __arg2)
        {
        __builder.OpenComponent<global::Microsoft.AspNetCore.Components.Web.Virtualization.Virtualize<TItem>>(seq);
        __builder.AddAttribute(__seq0, "Items", __arg0);
        __builder.AddAttribute(__seq1, "ItemSize", __arg1);
        __builder.AddAttribute(__seq2, "ChildContent", __arg2);
        __builder.CloseComponent();
        }
    }
}

/*
 * Renders the notifications screen as a Blazor component with a hand-built render tree instead of
 * Razor markup. The active tab decides the content: the TatCa tab shows server notifications
 * loaded page by page, the TinTuc tab shows a list of news items, and the remaining enum values
 * show fixed HTML cards built from constants. On first render the component imports two JavaScript
 * modules and hands a 1px sentinel element plus a .NET object reference to the script's
 * LoadMoveNotify. Script code can then call back into LoadMoreNotification, which asks for the
 * next page and appends it to the same list. The header button marks every notification read
 * through the API, resets the shared unread counter and opens a result modal through the script
 * module.
 */
using GartaFen.Const.Enum;
using GartaFen.Data;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;
using GartaFen.Shared;
using GartaFen.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.JSInterop;

namespace GartaFen.Pages.Account
{
    /// <summary>
    /// Served at this route and wrapped in NotificationLayout. The rest of the class keeps the
    /// paged list, the news list and the JavaScript handles as fields that the lifecycle method,
    /// the JS callback and the render tree all share.
    /// </summary>
    [Route("/danh-sach-thong-bao")]
    [Layout(typeof(NotificationLayout))]
    public class Notification : ComponentBase
    {
        /// <summary>
        /// Backend service used for three calls: the paged notification query, the mark-all-read
        /// request and the news list.
        /// </summary>
        [Inject]
        private IServices api { get; set; }
        /// <summary>
        /// Used only to import the dev.js module whose handle is stored in _module and given to
        /// LoadMoveNotify.
        /// </summary>
        [Inject] private IJSRuntime JSRuntime { get; set; }
        /// <summary>
        /// Used to import app.js into file and a separate dev.js handle into tt, which ReadNoti
        /// uses to open modals.
        /// </summary>
        [Inject] private IJSRuntime JS { get; set; }
        /// <summary>
        /// Starts at the enum's default value and is changed only by ChangeTab. GetData and
        /// JStoCSCall act only while it equals TatCa, and BuildRenderTree chooses its content
        /// branch from it.
        /// </summary>
        public ScreenNotificationEnum tab_active;
        /// <summary>
        /// Request model sent unchanged to Get_Notification. Only PageNumber is changed, by adding
        /// one for each load-more callback, so the first request uses whatever page number the
        /// model starts with.
        /// </summary>
        private NotificationSearchModel rq_noti = new NotificationSearchModel();
        /// <summary>
        /// Collects every fetched page in arrival order. Nothing in this class clears or
        /// de-duplicates it, so a page returned twice would appear twice.
        /// </summary>
        List<NotificationResponseModel> notis = new List<NotificationResponseModel>();
        /// <summary>
        /// Replaced as a whole by GetDataNew instead of being appended to, and read only by the
        /// TinTuc branch.
        /// </summary>
        List<PageContentModel> news = new List<PageContentModel>();
        [Inject] private NavigationManager? NavigationManager { get; set; }
        /// <summary>
        /// Filled by the element-reference capture on the sentinel div during render. Because
        /// OnAfterRenderAsync runs after that render, the reference is set by the time it is passed
        /// to LoadMoveNotify.
        /// </summary>
        ElementReference _lastItemIndicator;
        /// <summary>
        /// Reference to this component created once on first render, so script code can invoke the
        /// JSInvokable method on this instance.
        /// </summary>
        DotNetObjectReference<Notification> _currentComponentReference = default!;
        /// <summary>
        /// The dev.js module handle obtained through JSRuntime. It is the object LoadMoveNotify is
        /// called on.
        /// </summary>
        IJSObjectReference _module = default!;
        /// <summary>
        /// Holds the object reference that LoadMoveNotify returns. The shown code stores it and
        /// does not read it again.
        /// </summary>
        IJSObjectReference _instance = default!;
        private bool _loading;
        private bool _enumerationCompleted;
        /// <summary>
        /// Replaced on first render by a Lazy wrapping the already-imported app.js module, so
        /// reading Value just returns that module.
        /// </summary>
        private Lazy<IJSObjectReference> file = new();
        /// <summary>
        /// Replaced on first render by a Lazy wrapping a dev.js module. ReadNoti calls openModal
        /// through it, so ReadNoti relies on first-render setup having finished.
        /// </summary>
        private Lazy<IJSObjectReference> tt = new();
        /// <summary>
        /// Message passed to PopupNotification on each render. ReadNoti sets it before opening the
        /// success or failure modal.
        /// </summary>
        string Content = "";
        /// <summary>
        /// Exposed to JavaScript under the name LoadMoreNotification. It fetches the next page only
        /// when at least one item is already loaded and the TatCa tab is active. An empty first
        /// page therefore stops further requests, but an empty later page does not.
        /// </summary>
        [JSInvokable("LoadMoreNotification")]
        public async Task JStoCSCall()
        {
            if (notis.Count > 0 && tab_active == ScreenNotificationEnum.TatCa)
            {
                // Moves the request to the next page before fetching. For example, a request on
                // page 1 becomes page 2, and GetData appends page 2's items after page 1's.
                rq_noti.PageNumber++;
                // Raised before the fetch and cleared by GetData once the new items are appended.
                isLoading = true;
                await GetData();
                // The call comes from JavaScript rather than from a Blazor event handler, so
                // nothing re-renders automatically. This explicit call makes the new rows appear.
                StateHasChanged(); // Call Blazor method.
            }
        }
        /// <summary>
        /// Starts true and is cleared by GetData after each successful append.
        /// </summary>
        private bool isLoading = true;
        /// <summary>
        /// Setup is done here on the first render only, because the sentinel element reference
        /// exists only after the component has rendered once. The order matters: the modules must
        /// be imported before their functions are invoked, and the sentinel and .NET reference must
        /// reach LoadMoveNotify before any page is loaded.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // Reads the value stored under the key "session" from MAUI secure storage.
                var token = await Microsoft.Maui.Storage.SecureStorage.Default.GetAsync("session");
                // Dynamic ES-module import of app.js. The returned handle is wrapped in a Lazy so
                // later code reads it through Value.
                this.file = new(await JS.InvokeAsync<IJSObjectReference>("import", new[] { "/theme/assets/js/app.js" }));
                this.tt = new(await JS.InvokeAsync<IJSObjectReference>("import", new[] { "/dev.js" }));
                // Calls the handleButtonShowHidden export of app.js once after import.
                await this.file.Value.InvokeVoidAsync("handleButtonShowHidden");
                // Imports dev.js through the other runtime property. This handle, not tt, is kept
                // in _module and used for LoadMoveNotify.
                var toast = await JSRuntime.InvokeAsync<IJSObjectReference>("import", new[] { "/dev.js" });
                this._module = toast;
                _currentComponentReference = DotNetObjectReference.Create(this);
                // Passes the sentinel element and the .NET reference to the script. This is what
                // lets the script call LoadMoreNotification later.
                var instance = await _module.InvokeAsync<IJSObjectReference>("LoadMoveNotify", _lastItemIndicator, _currentComponentReference);
                this._instance = instance;
                // Loads the first page only after the script hooks are in place.
                await GetData();
				 // Started without await, so this method goes on to StateHasChanged at once. The
				 // news list appears when GetDataNew finishes and calls StateHasChanged itself.
				 GetDataNew();
                StateHasChanged();
            }
        }
        /// <summary>
        /// Fetches one page with the current request and appends its Items to notis. It does
        /// nothing on any tab other than TatCa, and in that case isLoading is left unchanged. Both
        /// first render and JStoCSCall route through here.
        /// </summary>
        private async Task GetData()
        {
            if (tab_active == ScreenNotificationEnum.TatCa)
            {
                var nots = await api.Get_Notification(rq_noti);
                notis.AddRange(nots.Items);
                isLoading = false;
                StateHasChanged();
            }
        }
        /// <summary>
        /// Only switches the visible branch and re-renders. It fetches nothing, so each tab shows
        /// whatever notis or news already hold.
        /// </summary>
        private void ChangeTab(ScreenNotificationEnum tab)
        {
            tab_active = tab;
            StateHasChanged();
        }
        /// <summary>
        /// Handler for the header button. On a true result from ReadAllNotify it zeroes the unread
        /// counter kept in the static session object, so other components that read it see zero. It
        /// then opens the success modal; on false it opens the failure modal instead. Content is
        /// set first so the popup has the matching text. Items already in notis keep their isRead
        /// values.
        /// </summary>
        private async Task ReadNoti()
        {
            if(await api.ReadAllNotify())
            {
                Data.Model.SessionApp.aclog.NotiCount = 0;
                 Content = "Cập nhật thành công";
                await tt.Value.InvokeVoidAsync("openModal", "modal-success");
            }
            else
            {
                Content = "Không thành công, vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }
        }
		 /// <summary>
		 /// Asks Get_NewTop with the two string literals "30" and "0" and replaces news with the
		 /// result. Its own StateHasChanged is needed because first render does not await it.
		 /// </summary>
		 public async Task GetDataNew()
    {
		
        news = await api.Get_NewTop("30", "0");
        StateHasChanged();
    }
        /// <summary>
        /// Opens the order detail page for a notification. OrderID takes precedence when both ids
        /// are positive, and a trailing "/1" is always appended. For example, OrderID 0 and
        /// OrderTTHID 57 navigate to "/chi-tiet-don-tth/57/1". When neither id is positive,
        /// clicking does nothing.
        /// </summary>
        private void ViewDetail(NotificationResponseModel item)
        {
            if (item.OrderID > 0 || item.OrderTTHID > 0)
            {
                if (item.OrderID > 0)
                {
                    NavigationManager.NavigateTo("/chi-tiet-don-dhh/" + item.OrderID + "/" + 1);

                }
                else
                {

                    NavigationManager.NavigateTo("/chi-tiet-don-tth/" + item.OrderTTHID + "/" + 1);
                }
            }

        }

        /// <summary>
        /// Hand-written render tree. The sequence numbers are fixed literals, one per source
        /// position, so Blazor's diff can match frames between renders. They may skip values but
        /// must not be reused within the same builder. The tree has a fixed header with a back
        /// link, a title, the read-all button and two tab links, then the content area for the
        /// active tab, then the sentinel div and the popup, both outside the main element.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "main main-spacing main-spacing_tabs screen-notification");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "section-header bg-white position-fixed top-0 start-0 end-0 zi-10 w-100");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "header-inner");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "container");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "vstack");

            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "header-inner_title pt-3 pb-2 heading-2 hstack gap-2");
            builder.OpenElement(12, "a");
            builder.AddAttribute(13, "href", "/trang-chu");
            builder.AddAttribute(14, "class", "hstack align-items-center justify-content-center");
            // AddMarkupContent inserts the SVG string as raw markup instead of escaped text.
            builder.AddMarkupContent(15, BackIcon);
            builder.CloseElement();
            builder.AddContent(16, "Thông báo");
            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "class", "header-inner_buttons ms-auto hstack align-items-center justify-content-end gap-2");
            builder.OpenElement(19, "button");
            builder.AddAttribute(20, "type", "button");
            // Created with this as the receiver, so Blazor re-renders this component when the
            // async handler completes.
            builder.AddAttribute(21, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ReadNoti));
            builder.AddAttribute(22, "class", "button-reset icon-notification");
            builder.AddMarkupContent(23, ReadAllIcon);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // The tab strip offers only two choices: TatCa, labeled as the system tab, and TinTuc.
            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "theme-tabs theme-tabs_overflow");
            builder.OpenElement(27, "ul");
            builder.AddAttribute(28, "class", "nav nav-tabs border-0 flex-nowrap align-items-center justify-content-start");
            builder.OpenElement(29, "li");
            builder.AddAttribute(30, "class", "nav-item");
            builder.OpenElement(31, "a");
            builder.AddAttribute(32, "href", "javascript:;");
            builder.AddAttribute(33, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTab(ScreenNotificationEnum.TatCa)));
            // Puts "active" at the front of the class list only when this tab is the current one.
            // Otherwise the class list begins with a space.
            builder.AddAttribute(34, "class", (tab_active == ScreenNotificationEnum.TatCa ? "active" : "") + " nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
            builder.AddContent(35, "Hệ thống");
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenElement(37, "li");
            builder.AddAttribute(38, "class", "nav-item");
            builder.OpenElement(39, "a");
            builder.AddAttribute(40, "href", "javascript:;");
            builder.AddAttribute(41, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTab(ScreenNotificationEnum.TinTuc)));
            builder.AddAttribute(42, "class", (tab_active == ScreenNotificationEnum.TinTuc ? "active" : "") + " nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
            // Raw markup so the label can carry an empty span that CSS styles as a small round
            // marker.
            builder.AddMarkupContent(43, "Tin tức<span class=\"position-absolute rounded-circle background-red top-50 translate-middle-y\"></span>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // These four calls close the vstack, container, header-inner and section-header
            // elements. The outer main div stays open for the content area.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(45, "div");
            builder.AddAttribute(46, "class", "order-screen_slide");
            builder.OpenElement(47, "div");
            builder.AddAttribute(48, "class", "container");
            builder.OpenElement(49, "div");
            builder.AddAttribute(50, "class", "order-wrapper mt-3 vstack gap-3");
            builder.OpenElement(51, "div");
            builder.AddAttribute(52, "class", "order-status p-3 bg-white");

            // The first branch that matches tab_active decides what the content card shows. Only
            // TatCa and TinTuc are filled from data.
            if (tab_active == ScreenNotificationEnum.TatCa)
            {
                // Also shown before the first page arrives, because notis is empty until GetData
                // appends to it.
                if (notis.Count == 0)
                {
                    builder.OpenComponent<NoData>(53);
                    builder.CloseComponent();
                }
                else
                {
                    // Virtualize renders only the rows in view plus 30 rows of overscan on each
                    // side. Items points at the same list that GetData appends to, so the next
                    // render picks up the larger count.
                    builder.OpenComponent<Virtualize<NotificationResponseModel>>(54);
                    builder.AddComponentParameter(55, "Items", notis);
                    builder.AddComponentParameter(56, "OverscanCount", 30);
                    // The cast is needed because AddComponentParameter takes object, and
                    // Virtualize expects a RenderFragment of the item type as its ChildContent.
                    builder.AddComponentParameter(57, "ChildContent", (RenderFragment<NotificationResponseModel>)(item => itemBuilder =>
                    {
                        itemBuilder.OpenElement(58, "div");
                        // Adds "is-read" for read items, leaving a trailing space in the class
                        // string otherwise.
                        itemBuilder.AddAttribute(59, "class", "order-status_item heading-4 " + (item.isRead ? "is-read" : ""));
                        itemBuilder.OpenElement(60, "a");
                        itemBuilder.AddAttribute(61, "href", "javascript:;");
                        // The lambda captures this row's item, so each row opens its own order.
                        itemBuilder.AddAttribute(62, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ViewDetail(item)));
                        itemBuilder.OpenElement(63, "div");
                        itemBuilder.AddAttribute(64, "class", "hstack gap-2");
                        itemBuilder.AddMarkupContent(65, SystemIcon);
                        itemBuilder.AddMarkupContent(66, "<div class=\"primary-color\">Hệ thống</div>");
                        itemBuilder.OpenElement(67, "div");
                        itemBuilder.AddAttribute(68, "class", "order-status_item__time black-50-color fw-normal pseudo");
                        // Datetime is written out as the model provides it, with no formatting
                        // here.
                        itemBuilder.AddContent(69, item.Datetime);
                        itemBuilder.CloseElement();
                        itemBuilder.CloseElement();
                        itemBuilder.OpenElement(71, "div");
                        itemBuilder.AddAttribute(72, "class", "order-status_content");
                        itemBuilder.OpenElement(73, "div");
                        itemBuilder.AddAttribute(74, "class", "dark-color fw-normal order-status_content--description");
                        // Casting to MarkupString makes Content render as raw HTML rather than
                        // encoded text.
                        itemBuilder.AddContent(75, (MarkupString)item.Content);
                        itemBuilder.CloseElement();
                        itemBuilder.CloseElement();
                        itemBuilder.CloseElement();
                        itemBuilder.CloseElement();
                    }));
                    builder.CloseComponent();
                }
            }
            else if (tab_active == ScreenNotificationEnum.HangHoa)
            {
                // Fixed cards for the goods tab, one unread and one read, built by DemoCard. Each
                // call uses its own sequence number.
                builder.AddMarkupContent(76, DemoCard(false, GoodsIcon, "primary-color", "Hàng hóa", GoodsText));
                builder.AddMarkupContent(77, DemoCard(true, GoodsIcon, "primary-color", "Hàng hóa", GoodsText));
            }
            else if (tab_active == ScreenNotificationEnum.HeThong)
            {
                // Same pattern for the system tab, reusing the icon that live TatCa rows use.
                builder.AddMarkupContent(78, DemoCard(false, SystemIcon, "primary-color", "Hệ thống", SystemText));
                builder.AddMarkupContent(79, DemoCard(true, SystemIcon, "primary-color", "Hệ thống", SystemText));
            }
            else if (tab_active == ScreenNotificationEnum.TaiChinh)
            {
                // Finance cards use the orange label color instead of the primary color.
                builder.AddMarkupContent(80, DemoCard(false, FinanceIcon, "orange-color", "Tài chính", FinanceText));
                builder.AddMarkupContent(81, DemoCard(true, FinanceIcon, "orange-color", "Tài chính", FinanceText));
            }
            else if (tab_active == ScreenNotificationEnum.Chat)
            {
                // Chat cards put the read card first and the unread card second.
                builder.AddMarkupContent(82, DemoCard(true, ChatIcon, "orange-color", "Chat", ChatText));
                builder.AddMarkupContent(83, DemoCard(false, ChatIcon, "orange-color", "Chat", ChatText));
            }
            else if (tab_active == ScreenNotificationEnum.TinTuc)
            {
                // The news list is virtualized the same way as notifications, but every row
                // carries "is-read" and has no click handler.
                builder.OpenComponent<Virtualize<PageContentModel>>(84);
                builder.AddComponentParameter(85, "Items", news);
                builder.AddComponentParameter(86, "OverscanCount", 30);
                builder.AddComponentParameter(87, "ChildContent", (RenderFragment<PageContentModel>)(item => itemBuilder =>
                {
                    itemBuilder.OpenElement(88, "div");
                    itemBuilder.AddAttribute(89, "class", "order-status_item heading-4 is-read");
                    itemBuilder.OpenElement(90, "div");
                    itemBuilder.AddAttribute(91, "class", "hstack gap-2");
                    itemBuilder.AddMarkupContent(92, NewsIcon);
                    itemBuilder.AddMarkupContent(93, "<div class=\"blue-color\">Tin tức</div>");
                    itemBuilder.OpenElement(94, "div");
                    itemBuilder.AddAttribute(95, "class", "order-status_item__time black-50-color fw-normal pseudo");
                    // The custom format gives a two-digit day, a two-digit month and a four-digit
                    // year, joined by literal dots.
                    itemBuilder.AddContent(96, item.Date.ToString("dd.MM.yyyy"));
                    itemBuilder.CloseElement();
                    itemBuilder.CloseElement();
                    itemBuilder.OpenElement(98, "div");
                    itemBuilder.AddAttribute(99, "class", "order-status_content");
                    itemBuilder.OpenElement(100, "div");
                    itemBuilder.AddAttribute(101, "class", "dark-color fw-normal order-status_content--description");
                    // Title goes through AddContent, so it is HTML-encoded. Content in
                    // notification rows, by contrast, is raw markup.
                    itemBuilder.AddContent(102, item.Title);
                    itemBuilder.AddMarkupContent(103, "<br>");
                    itemBuilder.OpenElement(104, "a");
                    // The banner image and the "Xem chi tiết" link below it both point to the
                    // item's Url.
                    itemBuilder.AddAttribute(105, "href", item.Url);
                    itemBuilder.OpenElement(106, "img");
                    itemBuilder.AddAttribute(107, "style", "width: 100%; border-radius: 8px;");
                    itemBuilder.AddAttribute(108, "src", item.Banner);
                    itemBuilder.CloseElement();
                    itemBuilder.CloseElement();
                    itemBuilder.OpenElement(110, "div");
                    itemBuilder.AddAttribute(111, "class", "mt-1");
                    itemBuilder.OpenElement(112, "a");
                    itemBuilder.AddAttribute(113, "href", item.Url);
                    itemBuilder.AddAttribute(114, "class", "button-reset");
                    itemBuilder.AddContent(115, "Xem chi tiết");
                    itemBuilder.CloseElement();
                    itemBuilder.CloseElement();
                    itemBuilder.CloseElement();
                    itemBuilder.CloseElement();
                    itemBuilder.CloseElement();
                }));
                builder.CloseComponent();
            }

            // Closes order-status, order-wrapper, container, order-screen_slide and finally the
            // main div opened at the top.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // The 1px sentinel is rendered after the main element while _enumerationCompleted is
            // false. flex-shrink:0 keeps it from collapsing to zero height inside a flex parent.
            // The capture refreshes _lastItemIndicator on every render.
            if (!_enumerationCompleted)
            {
                builder.OpenElement(116, "div");
                builder.AddAttribute(117, "style", "height:1px;flex-shrink:0");
                builder.AddElementReferenceCapture(118, value => _lastItemIndicator = value);
                builder.CloseElement();
            }

            // The popup gets the current Content on every render, so text set by ReadNoti reaches
            // it on the next render.
            builder.OpenComponent<PopupNotification>(119);
            builder.AddComponentParameter(120, "Content", Content);
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds one card as a concatenated HTML string with a fixed timestamp. For read true, the
        /// outer class reads "order-status_item is-read heading-4"; for read false, the "is-read "
        /// piece is omitted. The icon, label and description are inserted without encoding.
        /// </summary>
        private static string DemoCard(bool read, string icon, string colorClass, string label, string description)
        {
            return "<div class=\"order-status_item " + (read ? "is-read " : "") + "heading-4\"><div class=\"hstack gap-2\">" + icon
                + "<div class=\"" + colorClass + "\">" + label + "</div>"
                + "<div class=\"order-status_item__time black-50-color fw-normal pseudo\">16.02.2021</div></div>"
                + "<div class=\"order-status_content\"><div class=\"dark-color fw-normal order-status_content--description\">" + description + "</div></div></div>";
        }

        /// <summary>
        /// The card texts are inserted as raw markup, which is why the later constants can embed
        /// their own div and link elements.
        /// </summary>
        private const string GoodsText = "MVĐ xz029504957 đã về đến kho Thành phố HCM. Quý khách vui lòng kiểm tra tài chính và nhận hàng trong vòng 30 ngày";

        /// <summary>
        /// Ends with a link block styled like the button-reset links in the news rows.
        /// </summary>
        private const string SystemText = "Ứng dụng ELVINEX Logistics vừa cập nhật Version 2.1, cải thiện giao diện và tính năng đặt hàng và thanh toán hộ"
            + "<div class=\"mt-1\"><a href class=\"button-reset\">Tải ứng dụng</a></div>";

        /// <summary>
        /// Passed only by the TaiChinh branch, together with FinanceIcon.
        /// </summary>
        private const string FinanceText = "Số dư ví ELVINEX vừa tăng +2.000.000đ. Nạp tiền qua hình thức chuyển khoản Momo 0900000***. Nội dung: CTVMT-khachhang"
            + "<div class=\"mt-1\"><a href class=\"button-reset\">Xem chi tiết</a></div>";

        /// <summary>
        /// Mixes strong, span and link markup. DemoCard passes it through as raw HTML.
        /// </summary>
        private const string ChatText = "<strong>Có trò chuyện mới trong đơn hàng DHTQ940593Q.</strong><br><span class=\"fw-normal\">\"Dạ ok anh ...\"</span>"
            + "<div class=\"mt-1\"><a href=\"./chat.html\" class=\"button-reset\">Xem cuộc trò chuyện</a></div>";

        /// <summary>
        /// SVG markup placed inside the header back link that points to "/trang-chu".
        /// </summary>
        private const string BackIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\">"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M15.7071 5.29289C16.0976 5.68342 16.0976 6.31658 15.7071 6.70711L10.4142 12L15.7071 17.2929C16.0976 17.6834 16.0976 18.3166 15.7071 18.7071C15.3166 19.0976 14.6834 19.0976 14.2929 18.7071L8.29289 12.7071C7.90237 12.3166 7.90237 11.6834 8.29289 11.2929L14.2929 5.29289C14.6834 4.90237 15.3166 4.90237 15.7071 5.29289Z\" fill=\"#191E24\"></path></svg>";

        /// <summary>
        /// SVG markup shown inside the read-all button, whose click runs ReadNoti.
        /// </summary>
        private const string ReadAllIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\">"
            + "<path d=\"M9.30957 14.7002L10.8096 16.2002L14.8096 12.2002\" stroke=\"#076007\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>"
            + "<path d=\"M10 6H14C16 6 16 5 16 4C16 2 15 2 14 2H10C9 2 8 2 8 4C8 6 9 6 10 6Z\" stroke=\"#076007\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>"
            + "<path d=\"M16 4.01953C19.33 4.19953 21 5.42953 21 9.99953V15.9995C21 19.9995 20 21.9995 15 21.9995H9C4 21.9995 3 19.9995 3 15.9995V9.99953C3 5.43953 4.67 4.19953 8 4.01953\" stroke=\"#076007\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>";

        /// <summary>
        /// Shared by live TatCa rows and the HeThong demo cards.
        /// </summary>
        private const string SystemIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\">"
            + "<path d=\"M12 15.15C10.2614 15.15 8.85 13.7386 8.85 12C8.85 10.2614 10.2614 8.85 12 8.85C13.7386 8.85 15.15 10.2614 15.15 12C15.15 13.7386 13.7386 15.15 12 15.15ZM12 9.15C10.4286 9.15 9.15 10.4286 9.15 12C9.15 13.5714 10.4286 14.85 12 14.85C13.5714 14.85 14.85 13.5714 14.85 12C14.85 10.4286 13.5714 9.15 12 9.15Z\" fill=\"#292D32\" stroke=\"#076007\" stroke-width=\"1.2\"></path>"
            + "<path d=\"M9.27007 21.5293L9.27006 21.5293L9.26369 21.531C8.78922 21.659 8.30731 21.591 7.8987 21.3458L7.89875 21.3457L7.88931 21.3403L6.16931 20.3503L6.1686 20.3499C5.69903 20.0804 5.35873 19.6428 5.20955 19.1049C5.06952 18.5642 5.14139 18.0178 5.41042 17.5489L5.41157 17.5469C5.58069 17.2495 5.70511 16.9388 5.7547 16.6342C5.80393 16.3318 5.78543 15.9902 5.60762 15.6869C5.26959 15.1102 4.54778 14.9303 3.9 14.9303C2.77137 14.9303 1.85 14.0089 1.85 12.8803V11.1203C1.85 9.99166 2.77137 9.07029 3.9 9.07029C4.54778 9.07029 5.26959 8.89035 5.60762 8.31372C5.94982 7.72996 5.73605 7.00654 5.40899 6.44919C5.1403 5.97937 5.0699 5.42319 5.21003 4.89382L5.21057 4.89174C5.34943 4.35946 5.68607 3.92312 6.16496 3.65278L6.16496 3.65279L6.16801 3.65105L7.89801 2.66105L7.89804 2.66111L7.90601 2.65639C8.7445 2.15923 9.86862 2.44488 10.3835 3.31568L10.3835 3.31568L10.3855 3.31899L10.5032 3.51506C10.8411 4.09739 11.3494 4.57529 12.015 4.57529C12.6822 4.57529 13.1913 4.09512 13.5293 3.51091C13.5293 3.51084 13.5293 3.51077 13.5294 3.51071L13.6376 3.32372C13.6379 3.32328 13.6381 3.32285 13.6384 3.32242C14.1533 2.44561 15.2744 2.15959 16.1226 2.66558L16.1226 2.66564L16.1307 2.6703L17.8507 3.6603L17.8514 3.66071C18.321 3.93014 18.6613 4.36779 18.8105 4.90571C18.9505 5.44643 18.8786 5.99282 18.6096 6.46168L18.6084 6.4637C18.4393 6.76112 18.3149 7.07174 18.2653 7.37638C18.2161 7.67877 18.2346 8.0204 18.4124 8.32372C18.7504 8.90035 19.4722 9.08029 20.12 9.08029C21.2486 9.08029 22.17 10.0017 22.17 11.1303V12.8903C22.17 14.0189 21.2486 14.9403 20.12 14.9403C19.4722 14.9403 18.7504 15.1202 18.4124 15.6969C18.0702 16.2806 18.2839 17.004 18.611 17.5614C18.8828 18.0366 18.957 18.5903 18.8121 19.1088L18.812 19.1088L18.8094 19.1188C18.6706 19.6511 18.3339 20.0874 17.855 20.3578L17.852 20.3595L16.1261 21.3472C15.8309 21.5096 15.5215 21.5903 15.21 21.5903C15.0599 21.5903 14.9007 21.5692 14.729 21.529C14.2597 21.3978 13.872 21.1041 13.6245 20.6916L13.5068 20.4955C13.1688 19.9132 12.6606 19.4353 11.995 19.4353C11.3278 19.4353 10.8187 19.9155 10.4807 20.4997C10.4807 20.4997 10.4807 20.4998 10.4806 20.4999L10.3731 20.6857C10.3727 20.6863 10.3723 20.687 10.3719 20.6876C10.1197 21.1146 9.72953 21.4108 9.27007 21.5293ZM13.77 20.3397L13.7707 20.3409L13.8791 20.528C13.8794 20.5286 13.8797 20.5292 13.8801 20.5297C14.0834 20.8844 14.4205 21.1339 14.8145 21.2324C15.1917 21.3267 15.5955 21.2849 15.944 21.0776L17.6698 20.08C18.0621 19.8537 18.367 19.4753 18.4897 19.0149C18.6096 18.5656 18.5512 18.0917 18.3197 17.6905L18.3186 17.6886C17.8231 16.8365 17.8163 16.0611 18.1209 15.528C18.4224 15.0005 19.0926 14.6203 20.09 14.6203C21.0614 14.6203 21.84 13.8417 21.84 12.8703V11.1103C21.84 10.1523 21.0648 9.36029 20.09 9.36029C19.0926 9.36029 18.4224 8.98006 18.1209 8.4526C17.8163 7.91952 17.8231 7.14403 18.3187 6.29195L18.3197 6.29012C18.5512 5.88891 18.6096 5.41502 18.4897 4.96569C18.3672 4.50606 18.075 4.14345 17.6945 3.90929L17.6863 3.90428L17.678 3.89953L15.9535 2.91266C15.2293 2.48003 14.2961 2.73974 13.8734 3.45505L13.8734 3.45504L13.8707 3.45966L13.7607 3.64966L13.76 3.65091C13.2627 4.51471 12.6043 4.90029 11.99 4.90029C11.3768 4.90029 10.7198 4.51617 10.2228 3.65581L10.1157 3.46114L10.1108 3.45218L10.1056 3.4434C9.68847 2.74266 8.76513 2.49539 8.0491 2.91119C8.04888 2.91132 8.04865 2.91145 8.04843 2.91158L6.32017 3.91057C6.32011 3.91061 6.32006 3.91064 6.32 3.91067C5.92781 4.13699 5.62303 4.5153 5.50026 4.97569C5.38044 5.42502 5.43882 5.89891 5.67029 6.30012L5.67135 6.30195C6.16694 7.15403 6.17368 7.92952 5.86905 8.4626C5.56765 8.99006 4.89744 9.37029 3.9 9.37029C2.92863 9.37029 2.15 10.1489 2.15 11.1203V12.8803C2.15 13.8383 2.92524 14.6303 3.9 14.6303C4.89744 14.6303 5.56765 15.0105 5.86905 15.538C6.17368 16.0711 6.16694 16.8465 5.67135 17.6986L5.67029 17.7005C5.43882 18.1017 5.38044 18.5756 5.50026 19.0249C5.62283 19.4845 5.91504 19.8471 6.29554 20.0813L6.30369 20.0863L6.31199 20.091L8.03419 21.0766C8.38942 21.2926 8.80418 21.3384 9.17832 21.2417C9.58735 21.1386 9.90916 20.8708 10.1102 20.5461L10.1148 20.5386L10.1193 20.5309L10.2287 20.342C10.2288 20.3417 10.2289 20.3415 10.229 20.3413C10.7285 19.4829 11.3883 19.0903 12 19.0903C12.6143 19.0903 13.2727 19.4759 13.77 20.3397Z\" fill=\"#292D32\" stroke=\"#076007\" stroke-width=\"1.2\"></path></svg>";

        /// <summary>
        /// Used only by the two HangHoa demo cards.
        /// </summary>
        private const string GoodsIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"26\" viewBox=\"0 0 24 26\" fill=\"none\">"
            + "<path d=\"M1.69824 7.67969L11.9999 13.6413L22.2315 7.71465\" stroke=\"#1A8917\" stroke-width=\"1.2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>"
            + "<path d=\"M12 24.2116V13.6299\" stroke=\"#1A8917\" stroke-width=\"1.2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>"
            + "<path d=\"M0.788086 9.69801C0.788086 8.08801 1.94306 6.12803 3.35473 5.34637L9.58473 1.88133C10.9147 1.14633 13.0964 1.14633 14.4264 1.88133L20.6564 5.34637C22.0681 6.12803 23.2231 8.08801 23.2231 9.69801V16.2897C23.2231 17.8997 22.0681 19.8597 20.6564 20.6413L14.4264 24.1064C13.0964 24.8414 10.9147 24.8414 9.58473 24.1064L3.35473 20.6413C1.94306 19.8597 0.788086 17.8997 0.788086 16.2897V15.333\" stroke=\"#1A8917\" stroke-width=\"1.2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>"
            + "<path d=\"M17.8334 14.4466V10.1766L10.7517 6.08157L9.52671 5.38153L6.76172 3.7832\" stroke=\"#1A8917\" stroke-width=\"1.2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>";

        /// <summary>
        /// Used only by the TaiChinh demo cards.
        /// </summary>
        private const string FinanceIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"28\" height=\"28\" viewBox=\"0 0 28 28\" fill=\"none\">"
            + "<path d=\"M15.167 10.5H8.16699\" stroke=\"#E9750E\" stroke-width=\"1.2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>"
            + "<path d=\"M25.6666 12.7983V15.2018C25.6666 15.8434 25.1533 16.3684 24.4999 16.3917H22.2132C20.9532 16.3917 19.7983 15.47 19.6933 14.21C19.6233 13.475 19.9032 12.7867 20.3932 12.3084C20.8249 11.865 21.4199 11.6084 22.0732 11.6084H24.4999C25.1533 11.6317 25.6666 12.1567 25.6666 12.7983Z\" stroke=\"#E9750E\" stroke-width=\"1.2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>"
            + "<path d=\"M20.393 12.308C19.903 12.7863 19.623 13.4747 19.693 14.2097C19.798 15.4697 20.953 16.3913 22.213 16.3913H24.4997V18.083C24.4997 21.583 22.1663 23.9163 18.6663 23.9163H8.16634C4.66634 23.9163 2.33301 21.583 2.33301 18.083V9.91634C2.33301 6.74301 4.24634 4.52634 7.22134 4.153C7.52468 4.10634 7.83967 4.08301 8.16634 4.08301H18.6663C18.9697 4.08301 19.2613 4.09466 19.5413 4.14133C22.5513 4.49133 24.4997 6.71967 24.4997 9.91634V11.608H22.073C21.4197 11.608 20.8247 11.8647 20.393 12.308Z\" stroke=\"#E9750E\" stroke-width=\"1.2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>";

        /// <summary>
        /// Used only by the Chat demo cards.
        /// </summary>
        private const string ChatIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"28\" height=\"28\" viewBox=\"0 0 28 28\" fill=\"none\">"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M12.7675 3.79199L15.8071 3.79199C17.6764 3.79198 19.1573 3.79197 20.3289 3.93045C21.5317 4.07263 22.5218 4.37111 23.3489 5.04989C23.6295 5.28017 23.8868 5.53747 24.1171 5.81806C24.7959 6.64517 25.0944 7.63532 25.2365 8.83812C25.375 10.0097 25.375 11.4906 25.375 13.3599V13.4741C25.375 15.3434 25.375 16.8243 25.2365 17.9959C25.0944 19.1987 24.7959 20.1888 24.1171 21.0159C23.8868 21.2965 23.6295 21.5538 23.3489 21.7841C22.5218 22.4629 21.5317 22.7614 20.3289 22.9035C19.1573 23.042 17.6764 23.042 15.8071 23.042H10.8526C10.0854 23.042 9.79368 23.0444 9.52192 23.0863C8.92013 23.179 8.34952 23.4154 7.85838 23.7753C7.63659 23.9379 7.42861 24.1425 6.88613 24.685L6.86703 24.7041C6.56053 25.0106 6.30337 25.2677 6.09046 25.4572C5.88813 25.6372 5.63047 25.8463 5.32149 25.9509C4.35215 26.2791 3.28956 25.839 2.83623 24.9215C2.69173 24.629 2.65733 24.299 2.64157 24.0286C2.62499 23.7441 2.62499 23.3805 2.625 22.9471L2.625 13.9345C2.62498 11.7905 2.62497 10.0922 2.80366 8.76313C2.98756 7.39531 3.37503 6.2882 4.24812 5.41511C5.12121 4.54202 6.22831 4.15455 7.59614 3.97065C8.92522 3.79196 10.6235 3.79197 12.7675 3.79199ZM7.82932 5.70504C6.65555 5.86285 5.9793 6.1588 5.48555 6.65255C4.99181 7.14629 4.69586 7.82254 4.53805 8.99632C4.37686 10.1953 4.375 11.7757 4.375 14.0003V22.9199C4.375 23.3876 4.37536 23.6996 4.38861 23.9268C4.3976 24.081 4.41108 24.147 4.41417 24.1631C4.48004 24.2772 4.61472 24.3329 4.74197 24.2989C4.75556 24.2896 4.81174 24.2525 4.92714 24.1498C5.09717 23.9985 5.31798 23.7782 5.6487 23.4475L5.69876 23.3974C6.17446 22.9216 6.48071 22.6153 6.82394 22.3638C7.54176 21.8377 8.37572 21.4923 9.25528 21.3567C9.67584 21.2919 10.109 21.2919 10.7818 21.292L15.75 21.292C17.6891 21.292 19.0666 21.2906 20.1235 21.1656C21.161 21.043 21.7751 20.8118 22.2387 20.4313C22.4307 20.2738 22.6068 20.0977 22.7643 19.9057C23.1448 19.4421 23.376 18.828 23.4986 17.7904C23.6236 16.7335 23.625 15.3561 23.625 13.417C23.625 11.4779 23.6236 10.1004 23.4986 9.04354C23.376 8.00596 23.1448 7.39189 22.7643 6.92825C22.6068 6.73626 22.4307 6.56022 22.2387 6.40266C21.7751 6.02216 21.161 5.791 20.1235 5.66835C19.0666 5.54342 17.6891 5.54199 15.75 5.54199H12.8333C10.6087 5.54199 9.02827 5.54385 7.82932 5.70504Z\" fill=\"#076007\"></path>"
            + "<ellipse cx=\"8.75\" cy=\"13.417\" rx=\"1.75\" ry=\"1.75\" fill=\"#076007\"></ellipse>"
            + "<ellipse cx=\"14\" cy=\"13.417\" rx=\"1.75\" ry=\"1.75\" fill=\"#076007\"></ellipse>"
            + "<ellipse cx=\"19.25\" cy=\"13.417\" rx=\"1.75\" ry=\"1.75\" fill=\"#076007\"></ellipse>"
            + "<ellipse cx=\"22.1663\" cy=\"5.83333\" rx=\"5.83333\" ry=\"5.83333\" fill=\"#FF4545\"></ellipse></svg>";

        /// <summary>
        /// Placed at the start of each news row's header, beside the "Tin tức" label.
        /// </summary>
        private const string NewsIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"28\" height=\"28\" viewBox=\"0 0 28 28\" fill=\"none\">"
            + "<path d=\"M15.1663 25.9413H10.4997C7.40105 25.9413 5.33267 25.2771 4.02748 23.9719C2.72229 22.6667 2.05801 20.5983 2.05801 17.4997V10.4997C2.05801 7.40105 2.72229 5.33267 4.02748 4.02748C5.33267 2.72229 7.40105 2.05801 10.4997 2.05801H17.4997C20.5983 2.05801 22.6667 2.72229 23.9719 4.02748C25.2771 5.33267 25.9413 7.40105 25.9413 10.4997V15.1663C25.9413 15.3133 25.8133 15.4413 25.6663 15.4413C25.5194 15.4413 25.3913 15.3133 25.3913 15.1663V10.4997C25.3913 7.76818 24.9117 5.73778 23.5866 4.4127C22.2616 3.08763 20.2312 2.60801 17.4997 2.60801H10.4997C7.76818 2.60801 5.73778 3.08763 4.4127 4.4127C3.08763 5.73778 2.60801 7.76818 2.60801 10.4997V17.4997C2.60801 20.2312 3.08763 22.2616 4.4127 23.5866C5.73778 24.9117 7.76818 25.3913 10.4997 25.3913H15.1663C15.3133 25.3913 15.4413 25.5194 15.4413 25.6663C15.4413 25.8133 15.3133 25.9413 15.1663 25.9413Z\" fill=\"#005DD0\" stroke=\"#005DD0\" stroke-width=\"1.2\"></path>"
            + "<path d=\"M15.1663 25.9413H10.4997C7.40105 25.9413 5.33267 25.2771 4.02748 23.9719C2.72229 22.6667 2.05801 20.5983 2.05801 17.4997V10.4997C2.05801 7.40105 2.72229 5.33267 4.02748 4.02748C5.33267 2.72229 7.40105 2.05801 10.4997 2.05801H17.4997C20.5983 2.05801 22.6667 2.72229 23.9719 4.02748C25.2771 5.33267 25.9413 7.40105 25.9413 10.4997V15.1663C25.9413 15.3133 25.8133 15.4413 25.6663 15.4413C25.5194 15.4413 25.3913 15.3133 25.3913 15.1663V10.4997C25.3913 7.76818 24.9117 5.73778 23.5866 4.4127C22.2616 3.08763 20.2312 2.60801 17.4997 2.60801H10.4997C7.76818 2.60801 5.73778 3.08763 4.4127 4.4127C3.08763 5.73778 2.60801 7.76818 2.60801 10.4997V17.4997C2.60801 20.2312 3.08763 22.2616 4.4127 23.5866C5.73778 24.9117 7.76818 25.3913 10.4997 25.3913H15.1663C15.3133 25.3913 15.4413 25.5194 15.4413 25.6663C15.4413 25.8133 15.3133 25.9413 15.1663 25.9413Z\" fill=\"#005DD0\" stroke=\"#005DD0\" stroke-width=\"1.2\"></path>"
            + "<path d=\"M8.16699 16.5386C8.02003 16.5386 7.89199 16.4105 7.89199 16.2636V12.5186C7.89199 12.3716 8.02003 12.2436 8.16699 12.2436C8.31395 12.2436 8.44199 12.3716 8.44199 12.5186V16.2636C8.44199 16.417 8.31918 16.5386 8.16699 16.5386Z\" fill=\"#005DD0\" stroke=\"#005DD0\" stroke-width=\"1.2\"></path>"
            + "<path d=\"M19.833 17.1386C19.3547 17.1386 18.958 16.7419 18.958 16.2636V12.5186C18.958 12.0402 19.3547 11.6436 19.833 11.6436C20.3113 11.6436 20.708 12.0402 20.708 12.5186V16.2636C20.708 16.7536 20.3113 17.1386 19.833 17.1386Z\" fill=\"#005DD0\"></path>"
            + "<path d=\"M15.1663 26.5413H10.4997C4.16467 26.5413 1.45801 23.8347 1.45801 17.4997V10.4997C1.45801 4.16467 4.16467 1.45801 10.4997 1.45801H17.4997C23.8347 1.45801 26.5413 4.16467 26.5413 10.4997V15.1663C26.5413 15.6447 26.1447 16.0413 25.6663 16.0413C25.188 16.0413 24.7913 15.6447 24.7913 15.1663V10.4997C24.7913 5.12134 22.878 3.20801 17.4997 3.20801H10.4997C5.12134 3.20801 3.20801 5.12134 3.20801 10.4997V17.4997C3.20801 22.878 5.12134 24.7913 10.4997 24.7913H15.1663C15.6447 24.7913 16.0413 25.188 16.0413 25.6663C16.0413 26.1447 15.6447 26.5413 15.1663 26.5413Z\" fill=\"#005DD0\"></path>"
            + "<path d=\"M20.5098 25.3754C20.2765 25.3754 20.0548 25.2821 19.8915 25.1188L18.0482 23.2871C17.7098 22.9488 17.6982 22.3888 18.0482 22.0504C18.3865 21.7121 18.9465 21.7004 19.2848 22.0504L20.4632 23.2171L23.8465 19.2621C24.1615 18.8888 24.7098 18.8538 25.0832 19.1688C25.4448 19.4838 25.4915 20.0321 25.1765 20.4054L21.1865 25.0721C21.0232 25.2588 20.8015 25.3638 20.5565 25.3754C20.5332 25.3754 20.5215 25.3754 20.5098 25.3754Z\" fill=\"#005DD0\"></path>"
            + "<path d=\"M14 16.625C13.5217 16.625 13.125 16.2283 13.125 15.75V12.25C13.125 11.7717 13.5217 11.375 14 11.375C14.4783 11.375 14.875 11.7717 14.875 12.25V15.75C14.875 16.2283 14.4783 16.625 14 16.625Z\" fill=\"#005DD0\"></path></svg>";
    }
}

/*
 * Renders an order list page with a fixed header, a row of tabs and one order screen below them,
 * building all markup by hand in BuildRenderTree. The chosen screen is held in view, and the three
 * strings dhh_active, tth_active and vch_active decide which tab gets the active class. ChangeView
 * is the only method that writes these fields; it runs on tab clicks and once for the optional
 * route value. Until the first render has imported two JavaScript modules, isLoading stays true
 * and the slide area shows the Loading component. Only OrderDHH, OrderTTH and OrderVCH can fill
 * that area.
 */
using GartaFen.Shared;
using GartaFen.Shared.Component;
using GartaFen.Data;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using GartaFen.Const.Enum;
using GartaFen.Const;
using System.Runtime.Intrinsics.Arm;

namespace GartaFen.Pages.Order
{
    /// <summary>
    /// The order_type segment is optional; without it the page opens on the DHH tab set by the
    /// field defaults.
    /// </summary>
    [Route("/danh-sach-don-hang/{order_type?}")]
    [Layout(typeof(OrderLayout))]
    public class List : ComponentBase
    {
        /// <summary>
        /// Static SVG for the back link, emitted through AddMarkupContent so it is inserted as raw
        /// HTML rather than escaped text.
        /// </summary>
        const string BackIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M15.7071 5.29289C16.0976 5.68342 16.0976 6.31658 15.7071 6.70711L10.4142 12L15.7071 17.2929C16.0976 17.6834 16.0976 18.3166 15.7071 18.7071C15.3166 19.0976 14.6834 19.0976 14.2929 18.7071L8.29289 12.7071C7.90237 12.3166 7.90237 11.6834 8.29289 11.2929L14.2929 5.29289C14.6834 4.90237 15.3166 4.90237 15.7071 5.29289Z\" fill=\"#191E24\"></path></svg>";

        /// <summary>
        /// Two header buttons that both open the element with id modal-filter through Bootstrap's
        /// data-bs-toggle and data-bs-target attributes; they carry no Blazor handlers.
        /// </summary>
        const string HeaderButtons = "<div class=\"header-inner_buttons ms-auto hstack align-items-center justify-content-end gap-2\"><button type=\"button\" data-bs-toggle=\"modal\" data-bs-target=\"#modal-filter\" class=\"button-reset\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.5 4.33837C5.89816 4.33837 5.36364 4.82022 5.36364 5.5429V7.59507C5.36364 7.73494 5.41736 7.97279 5.54262 8.24704C5.66524 8.51551 5.82704 8.75416 5.98212 8.90637L5.99432 8.91866L9.44886 12.4876C9.46217 12.5014 9.47488 12.5157 9.48696 12.5305C9.71752 12.8134 9.93082 13.1853 10.0876 13.57C10.2429 13.951 10.3636 14.3957 10.3636 14.8223V19.5512C10.3636 20.4138 11.3759 20.956 12.1376 20.5011L13.404 19.7021C13.4099 19.6983 13.4159 19.6947 13.4219 19.6911C13.5047 19.6424 13.6344 19.5115 13.7474 19.2982C13.8582 19.089 13.9091 18.8827 13.9091 18.7481V14.9115C13.9091 14.4517 14.024 13.9614 14.2132 13.5237C14.3998 13.092 14.6804 12.6615 15.0553 12.352L18.9402 8.98245C19.0943 8.82674 19.2727 8.56993 19.4134 8.26617C19.5589 7.95189 19.6364 7.64724 19.6364 7.41662V5.45368C19.6364 4.84179 19.1234 4.33837 18.5 4.33837H6.5ZM4 5.5429C4 4.12419 5.10184 3 6.5 3H18.5C19.8766 3 21 4.10263 21 5.45368V7.41662C21 7.89978 20.8502 8.39816 20.6548 8.81999C20.4586 9.24362 20.1887 9.65002 19.8912 9.94197C19.8813 9.95169 19.8711 9.96111 19.8606 9.97022L15.9515 13.3608C15.9466 13.365 15.9416 13.3693 15.9365 13.3734C15.7701 13.5095 15.5988 13.7451 15.4686 14.0464C15.3396 14.3448 15.2727 14.6575 15.2727 14.9115V18.7481C15.2727 19.1489 15.1418 19.5672 14.9572 19.9157C14.7764 20.2569 14.5004 20.6132 14.1337 20.8327L12.8687 21.6309L12.8573 21.6379C11.2559 22.6051 9 21.5418 9 19.5512V14.8223C9 14.6243 8.93891 14.3551 8.82149 14.067C8.71027 13.7941 8.56741 13.5505 8.4385 13.387L5.01125 9.84621C4.71477 9.55312 4.46984 9.17011 4.29829 8.7945C4.1281 8.42188 4 7.99054 4 7.59507V5.5429Z\" fill=\"#191E24\" stroke=\"#191E24\" stroke-width=\"0.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg></button>\r\n                            <button type=\"button\" data-bs-toggle=\"modal\" data-bs-target=\"#modal-filter\" class=\"button-reset\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M10.8989 4.92135C7.59758 4.92135 4.92135 7.59758 4.92135 10.8989C4.92135 14.2002 7.59758 16.8764 10.8989 16.8764C12.5498 16.8764 14.0429 16.2084 15.1256 15.1256C16.2084 14.0429 16.8764 12.5498 16.8764 10.8989C16.8764 7.59758 14.2002 4.92135 10.8989 4.92135ZM3 10.8989C3 6.53645 6.53645 3 10.8989 3C15.2613 3 18.7978 6.53645 18.7978 10.8989C18.7978 12.7335 18.1714 14.4231 17.1223 15.7637L21.7186 20.36C22.0938 20.7352 22.0938 21.3435 21.7186 21.7186C21.3435 22.0938 20.7352 22.0938 20.36 21.7186L15.7637 17.1223C14.4231 18.1714 12.7335 18.7978 10.8989 18.7978C6.53645 18.7978 3 15.2613 3 10.8989Z\" fill=\"#191E24\"></path></svg></button></div>";

        /// <summary>
        /// A tab item kept in the list but hidden by an inline display:none style.
        /// </summary>
        const string HiddenTabs = "<li class=\"nav-item\" style=\"display: none;\"><a href=\"javascript:;\" class=\"nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset\">\r\n                                    NK Chính ngạch\r\n                                </a></li>\r\n                            ";

        /// <summary>
        /// A tab item with no onclick handler, so clicking it never calls ChangeView or changes the
        /// screen.
        /// </summary>
        const string SendTab = "<li class=\"nav-item\"><a href=\"javascript:;\" class=\"nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset\">\r\n                                    Gửi hàng đi TQ\r\n                                </a></li>";

        /// <summary>
        /// Sequence numbers are fixed literals per source location, which lets the renderer diff
        /// one render against the next; the gaps left around each AddTab and AddScreen call reserve
        /// the numbers those helpers use inside.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "main main-spacing main-spacing_tabs screen-orders");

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
            builder.AddMarkupContent(15, BackIcon);
            builder.CloseElement();
            builder.AddMarkupContent(16, "\r\n                        Danh sách đơn hàng\r\n                        ");
            builder.AddMarkupContent(17, HeaderButtons);
            builder.CloseElement();
            builder.AddMarkupContent(18, "\r\n                    ");

            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "theme-tabs theme-tabs_overflow");
            builder.OpenElement(21, "ul");
            builder.AddAttribute(22, "class", "nav nav-tabs border-0 flex-nowrap align-items-center justify-content-start");
            // Each AddTab call uses seq to seq + 6, so this tab takes 23 to 29, the whitespace
            // markup takes 30 and the next tab starts at 31. Adding frames inside AddTab would
            // need wider gaps here.
            AddTab(builder, 23, OrderEnum.DHH, dhh_active, "Đặt hàng TQ");
            builder.AddMarkupContent(30, "\r\n                            ");
            AddTab(builder, 31, OrderEnum.TTH, tth_active, "Thanh toán hộ");
            builder.AddMarkupContent(38, "\r\n                            ");
            AddTab(builder, 39, OrderEnum.VCH, vch_active, "Vận chuyển");
            builder.AddMarkupContent(46, "\r\n                            ");
            builder.AddMarkupContent(47, HiddenTabs);
            builder.AddMarkupContent(48, SendTab);
            builder.CloseElement();
            builder.CloseElement();

            // Closes, in order, the vstack, container, header-inner and section-header elements
            // opened above.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(49, "\r\n\r\n    ");

            builder.OpenElement(50, "div");
            builder.AddAttribute(51, "class", "order-screen_slide");
            // If view holds an OrderEnum value other than these three, as can happen when
            // order_type converts to another number, no branch matches and the slide div stays
            // empty.
            if (view == OrderEnum.DHH)
            {
                AddScreen<OrderDHH>(builder, 52);
            }
            else if (view == OrderEnum.TTH)
            {
                AddScreen<OrderTTH>(builder, 54);
            }
            else if (view == OrderEnum.VCH)
            {
                AddScreen<OrderVCH>(builder, 56);
            }
            builder.CloseElement();

            builder.CloseElement();
        }

        /// <summary>
        /// Emits one tab with seven sequence numbers starting at seq. The lambda captures screen,
        /// so each tab's click calls ChangeView with its own value, and passing this ties the
        /// callback to this component. The active string is spliced into the class list, giving
        /// "nav-link px-3 active pseudo ..." for the selected tab and a double space for the rest.
        /// </summary>
        private void AddTab(RenderTreeBuilder builder, int seq, OrderEnum screen, string active, string title)
        {
            builder.OpenElement(seq, "li");
            builder.AddAttribute(seq + 1, "class", "nav-item");
            builder.OpenElement(seq + 2, "a");
            builder.AddAttribute(seq + 3, "href", "javascript:;");
            builder.AddAttribute(seq + 4, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeView(screen)));
            builder.AddAttribute(seq + 5, "class", "nav-link px-3 " + active + " pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
            builder.AddMarkupContent(seq + 6, "\r\n                                    " + title + "\r\n                                ");
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Renders Loading while isLoading is true, otherwise TScreen. The two branches use seq and
        /// seq + 1, so the renderer treats them as different frames when the screen replaces
        /// Loading; callers therefore step by two (52, 54, 56).
        /// </summary>
        private void AddScreen<TScreen>(RenderTreeBuilder builder, int seq) where TScreen : IComponent
        {
            if (isLoading)
            {
                builder.OpenComponent<Loading>(seq);
            }
            else
            {
                builder.OpenComponent<TScreen>(seq + 1);
            }
            builder.CloseComponent();
        }

        [Inject] IServices api { get; set; }
        [Inject] IJSRuntime JS { get; set; }
        [Parameter] public string order_type { get; set; } = null;
        /// <summary>
        /// Starts true so the first render always shows Loading; it is cleared only at the end of
        /// the first OnAfterRenderAsync.
        /// </summary>
        bool isLoading = true;
        /// <summary>
        /// Replaced after the first render by wrappers around the imported module references.
        /// </summary>
        Lazy<IJSObjectReference> file = new Lazy<IJSObjectReference>();
        Lazy<IJSObjectReference> tt = new Lazy<IJSObjectReference>();
        /// <summary>
        /// Does its work only after the first render. The route value is applied before the
        /// imports, yet the screen still shows Loading until both imports finish. If either import
        /// throws, the remaining lines are skipped and Loading stays on screen.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                if (!string.IsNullOrEmpty(order_type))
                {
                    // The converted number is cast straight to OrderEnum; ChangeView and the
                    // render branches act only on DHH, TTH and VCH.
                    ChangeView((OrderEnum)order_type.ToInt());
                }
                file = new Lazy<IJSObjectReference>(await JS.InvokeAsync<IJSObjectReference>("import", "/theme/assets/js/app.js"));
                tt = new Lazy<IJSObjectReference>(await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js"));
                isLoading = false;
                // Needed because OnAfterRenderAsync does not re-render by itself; this pass swaps
                // Loading for the chosen screen.
                StateHasChanged();
            }
        }
        /// <summary>
        /// Default screen, matching the initial "active" value of dhh_active.
        /// </summary>
        OrderEnum view = OrderEnum.DHH;
        string dhh_active = "active";
        string tth_active = "";
        string vch_active = "";
        /// <summary>
        /// Sets view and gives exactly one class string the value "active" while blanking the other
        /// two; choosing TTH, for example, yields tth_active = "active" and dhh_active = vch_active
        /// = "". Any other value updates view but leaves the strings alone, so the previous tab
        /// stays highlighted. StateHasChanged then queues a re-render.
        /// </summary>
        private void ChangeView(OrderEnum Screen)
        {
            view = Screen;
            if (Screen == OrderEnum.DHH)
            {
                dhh_active = "active";
                tth_active = vch_active = "";
            }
            else if (Screen == OrderEnum.TTH)
            {
                tth_active = "active";
                dhh_active = vch_active = "";
            }
            else if (Screen == OrderEnum.VCH)
            {
                vch_active = "active";
                tth_active = dhh_active = "";
            }
            StateHasChanged();
        }
    }
}

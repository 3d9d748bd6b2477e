/*
 * Renders a wallet top-up page with two Bootstrap accordion sections: a list of offices for paying
 * in person, and a bank-transfer flow. The transfer flow has three steps, selected by tab_active;
 * the first step also switches, through tab_add, between choosing an amount and showing a QR
 * image. On first render the component imports a JS module, loads the bank account list and the
 * office info from IServices, then re-renders. CreateRequest9pay turns the chosen amount into a QR
 * image source. DownloadImage fetches that image and hands it to SaveImage, which writes it to the
 * Android gallery and opens a success or error modal through the imported module.
 */
namespace GartaFen.Pages.Account
{
    using GartaFen.Const;
    using GartaFen.Data;
    using GartaFen.Data.Model.Response;
    using GartaFen.Shared;
    using GartaFen.Shared.Component;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.JSInterop;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Net.Http;
    using System.Threading.Tasks;

    /// <summary>
    /// The page answers the /nap-tien route and is rendered inside ExtendLayout, not the default
    /// layout.
    /// </summary>
    [Route("/nap-tien")]
    [Layout(typeof(ExtendLayout))]
    public class WalletAdd : ComponentBase
    {
        /// <summary>
        /// Holds only an empty model until OnAfterRenderAsync replaces it with the result of
        /// Get_Info_EvveVik. Before that, TruSo is checked for null so the office list renders
        /// nothing.
        /// </summary>
        EvveVikModel truso = new();
        /// <summary>
        /// Starts as an empty Lazy and is replaced on first render with one wrapping the imported
        /// module. SaveImage reaches the module's openModal function through Value, so it relies on
        /// that import having completed.
        /// </summary>
        Lazy<IJSObjectReference> tt = new();
        /// <summary>
        /// The single data source here: office info, the list of receiving bank accounts, and the
        /// Request9Pay call that returns the QR image source.
        /// </summary>
        [Inject] private IServices api { get; set; }
        /// <summary>
        /// Shared by two places: the step-1 button row and the step-3 account list. While it is
        /// true, both show the Loading component instead of their normal content.
        /// </summary>
        private bool isLoading { get; set; } = false;

        /// <summary>
        /// Shared markup fragment appended to both accordion header links, so the two headers get
        /// the same trailing icon.
        /// </summary>
        private const string ChevronIcon = "<div class=\"ms-auto extend-list_collapse__icon\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M8.29289 18.7071C7.90237 18.3166 7.90237 17.6834 8.29289 17.2929L13.5858 12L8.29289 6.70711C7.90237 6.31658 7.90237 5.68342 8.29289 5.29289C8.68342 4.90237 9.31658 4.90237 9.70711 5.29289L15.7071 11.2929C16.0976 11.6834 16.0976 12.3166 15.7071 12.7071L9.70711 18.7071C9.31658 19.0976 8.68342 19.0976 8.29289 18.7071Z\" fill=\"#212C28\"></path></svg></div>";

        /// <summary>
        /// Common first path of two 18x18 icons, concatenated before each icon's own paths in the
        /// bank-name row and the account-number row.
        /// </summary>
        private const string CardIconOuterPath = "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M1.57824 1.57824C2.6903 0.466183 4.35437 0.0410156 6.49935 0.0410156H11.4993C13.6443 0.0410156 15.3084 0.466183 16.4205 1.57824C17.5325 2.6903 17.9577 4.35437 17.9577 6.49935V11.4993C17.9577 13.6443 17.5325 15.3084 16.4205 16.4205C15.3084 17.5325 13.6443 17.9577 11.4993 17.9577H6.49935C4.35437 17.9577 2.6903 17.5325 1.57824 16.4205C0.466183 15.3084 0.0410156 13.6443 0.0410156 11.4993V6.49935C0.0410156 4.35437 0.466183 2.6903 1.57824 1.57824ZM2.46212 2.46212C1.69918 3.22507 1.29102 4.47766 1.29102 6.49935V11.4993C1.29102 13.521 1.69918 14.7736 2.46212 15.5366C3.22507 16.2995 4.47766 16.7077 6.49935 16.7077H11.4993C13.521 16.7077 14.7736 16.2995 15.5366 15.5366C16.2995 14.7736 16.7077 13.521 16.7077 11.4993V6.49935C16.7077 4.47766 16.2995 3.22507 15.5366 2.46212C14.7736 1.69918 13.521 1.29102 11.4993 1.29102H6.49935C4.47766 1.29102 3.22507 1.69918 2.46212 2.46212Z\" fill=\"#444444\"></path>";

        /// <summary>
        /// Preset top-up amounts, each rendered as a button in step 1. The first value equals the
        /// initial tab_amount, so the 100.000 button starts highlighted.
        /// </summary>
        private static readonly int[] amounts = { 100000, 200000, 500000, 1000000, 2000000, 5000000 };
        /// <summary>
        /// Bank choices for step 2. Id is what ChooseBank stores and what tab_bank is compared
        /// against for highlighting; Image is the logo path.
        /// </summary>
        private static readonly (int Id, string Image)[] bankImages =
        {
            (1, "/theme/assets/images/bank/vietcombank.png"),
            (2, "/theme/assets/images/bank/acb.png")
        };

        /// <summary>
        /// Builds the whole page by hand with RenderTreeBuilder. Sequence numbers are fixed per
        /// source position, and Blazor's diffing relies on that. Inside loops the same numbers
        /// repeat on each iteration, which is expected because they come from the same code
        /// position. Open and Close calls must pair up exactly, so any element added or removed
        /// needs its matching Close moved with it.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "extend-inner");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "container");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "extend-wrapper mt-3 vstack gap-3");
            builder.AddAttribute(6, "id", "parentCollapse");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "extend-list bg-white");

            // Direct top-up at the offices
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "extend-list_collapse");
            // The header link toggles #collapse-tructiep through Bootstrap's data-bs-toggle. No C#
            // handler is involved, so opening and closing sections causes no re-render.
            builder.AddMarkupContent(11, "<a href=\"#collapse-tructiep\" data-bs-toggle=\"collapse\" class=\"extend-list_item position-relative hstack align-items-center gap-2\"><div class=\"flex-shrink-0\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M2 22H22\" stroke=\"#1A8917\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path d=\"M2.94922 22.0003L2.99922 9.97023C2.99922 9.36023 3.28922 8.78029 3.76922 8.40029L10.7692 2.95027C11.4892 2.39027 12.4992 2.39027 13.2292 2.95027L20.2292 8.39028C20.7192 8.77028 20.9992 9.35023 20.9992 9.97023V22.0003\" stroke=\"#1A8917\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linejoin=\"round\"></path><path opacity=\"0.4\" d=\"M15.5 11H8.5C7.67 11 7 11.67 7 12.5V22H17V12.5C17 11.67 16.33 11 15.5 11Z\" stroke=\"#1A8917\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path d=\"M10 16.25V17.75\" stroke=\"#1A8917\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path opacity=\"0.4\" d=\"M10.5 7.5H13.5\" stroke=\"#1A8917\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg></div><div class=\"heading-4\">Nạp trực tiếp</div>" + ChevronIcon + "</a>");
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "collapse");
            // data-bs-parent ties this section to #parentCollapse, so Bootstrap closes the other
            // section when this one opens, giving accordion behaviour.
            builder.AddAttribute(14, "data-bs-parent", "#parentCollapse");
            builder.AddAttribute(15, "id", "collapse-tructiep");
            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "extend-list_collapse__inner");
            builder.AddMarkupContent(18, "<div class=\"extend-list_item\"><div class=\"vstack gap-15px\"><div class=\"vstack gap-2\"><div class=\"text-black fw-normal hstack align-items-center gap-3 heading-4\">Khách hàng có thể nạp tiền trực tiếp tại các trụ sở của Northwind:</div></div></div></div>");
            // TruSo stays null until OnAfterRenderAsync stores the loaded model. Until then only
            // the heading text is rendered.
            if (truso.TruSo != null)
            {
                // Each office becomes one block with its name, address and phone number. The same
                // sequence numbers 19–37 are reused for each office.
                foreach (TruSoModel c in truso.TruSo)
                {
                    builder.OpenElement(19, "div");
                    builder.AddAttribute(20, "class", "extend-list_item");
                    builder.OpenElement(21, "div");
                    builder.AddAttribute(22, "class", "vstack gap-15px");
                    builder.OpenElement(23, "div");
                    builder.AddAttribute(24, "class", "hstack gap-3 text-uppercase primary-color heading-4");
                    builder.AddContent(25, c.TenTruSo);
                    builder.CloseElement();
                    builder.OpenElement(27, "div");
                    builder.AddAttribute(28, "class", "vstack gap-2");
                    builder.OpenElement(29, "div");
                    builder.AddAttribute(30, "class", "text-black fw-normal hstack align-items-center gap-3 heading-4");
                    builder.AddMarkupContent(31, "<div class=\"flex-shrink-0\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"20\" height=\"20\" viewBox=\"0 0 20 20\" fill=\"none\"><path d=\"M3.01675 7.07533C4.65842 -0.141339 15.3501 -0.133006 16.9834 7.08366C17.9417 11.317 15.3084 14.9003 13.0001 17.117C11.3251 18.7337 8.67508 18.7337 6.99175 17.117C4.69175 14.9003 2.05842 11.3087 3.01675 7.07533Z\" stroke=\"#444444\" stroke-width=\"1.5\"></path><path d=\"M7.70898 9.58333L8.95898 10.8333L12.2923 7.5\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg></div>");
                    builder.AddContent(32, c.DiaChi);
                    builder.CloseElement();
                    builder.OpenElement(34, "div");
                    builder.AddAttribute(35, "class", "text-black fw-normal hstack align-items-center gap-3 heading-4");
                    builder.AddMarkupContent(36, "<div class=\"flex-shrink-0\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"20\" viewBox=\"0 0 16 20\" fill=\"none\"><path d=\"M14.6673 5.83366V14.167C14.6673 17.5003 13.834 18.3337 10.5007 18.3337H5.50065C2.16732 18.3337 1.33398 17.5003 1.33398 14.167V5.83366C1.33398 2.50033 2.16732 1.66699 5.50065 1.66699H10.5007C13.834 1.66699 14.6673 2.50033 14.6673 5.83366Z\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path d=\"M9.66732 4.58398H6.33398\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path d=\"M8.00065 15.9173C8.71402 15.9173 9.29232 15.339 9.29232 14.6257C9.29232 13.9123 8.71402 13.334 8.00065 13.334C7.28728 13.334 6.70898 13.9123 6.70898 14.6257C6.70898 15.339 7.28728 15.9173 8.00065 15.9173Z\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg></div>");
                    builder.AddContent(37, c.SoDienThoai);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Bank transfer / payment QR
            builder.OpenElement(39, "div");
            builder.AddAttribute(40, "class", "extend-list_collapse");
            builder.AddMarkupContent(41, "<a href=\"#collapse-chuyenkhoan\" data-bs-toggle=\"collapse\" class=\"extend-list_item position-relative hstack align-items-center gap-2\" aria-expanded=\"true\"><div class=\"flex-shrink-0\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M18.04 13.55C17.62 13.96 17.38 14.55 17.44 15.18C17.53 16.26 18.52 17.05 19.6 17.05H21.5V18.24C21.5 20.31 19.81 22 17.74 22H7.63C7.94 21.74 8.21 21.42 8.42 21.06C8.79 20.46 9 19.75 9 19C9 16.79 7.21 15 5 15C4.06 15 3.19 15.33 2.5 15.88V11.51C2.5 9.44001 4.18999 7.75 6.25999 7.75H17.74C19.81 7.75 21.5 9.44001 21.5 11.51V12.95H19.48C18.92 12.95 18.41 13.17 18.04 13.55Z\" stroke=\"#1A8917\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path opacity=\"0.4\" d=\"M2.5 12.4103V7.84035C2.5 6.65035 3.23 5.5903 4.34 5.1703L12.28 2.1703C13.52 1.7003 14.85 2.62033 14.85 3.95033V7.75032\" stroke=\"#1A8917\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path d=\"M22.5608 13.9702V16.0302C22.5608 16.5802 22.1208 17.0302 21.5608 17.0502H19.6008C18.5208 17.0502 17.5308 16.2602 17.4408 15.1802C17.3808 14.5502 17.6208 13.9602 18.0408 13.5502C18.4108 13.1702 18.9208 12.9502 19.4808 12.9502H21.5608C22.1208 12.9702 22.5608 13.4202 22.5608 13.9702Z\" stroke=\"#1A8917\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path opacity=\"0.4\" d=\"M7 12H14\" stroke=\"#1A8917\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path d=\"M9 19C9 19.75 8.79 20.46 8.42 21.06C8.21 21.42 7.94 21.74 7.63 22C6.93 22.63 6.01 23 5 23C3.54 23 2.27 22.22 1.58 21.06C1.21 20.46 1 19.75 1 19C1 17.74 1.58 16.61 2.5 15.88C3.19 15.33 4.06 15 5 15C7.21 15 9 16.79 9 19Z\" stroke=\"#1A8917\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path d=\"M3.43945 18.9995L4.42944 19.9895L6.55945 18.0195\" stroke=\"#1A8917\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg></div><div class=\"heading-4\">Chuyển khoản</div>" + ChevronIcon + "</a>");
            builder.OpenElement(42, "div");
            // "show" makes the bank-transfer section open on first load, matching
            // aria-expanded="true" on its header link.
            builder.AddAttribute(43, "class", "collapse show");
            builder.AddAttribute(44, "data-bs-parent", "#parentCollapse");
            builder.AddAttribute(45, "id", "collapse-chuyenkhoan");
            builder.OpenElement(46, "div");
            builder.AddAttribute(47, "class", "extend-list_collapse__inner px-3");

            // Step tabs (hidden)
            builder.OpenElement(48, "div");
            builder.AddAttribute(49, "class", "theme-tabs theme-tabs_elvinex theme-tabs_overflow theme-tabs_icon");
            // The step indicator is hidden with display:none, but its classes are still computed
            // from tab_active on each render.
            builder.AddAttribute(50, "style", "display:none;");
            builder.OpenElement(51, "ul");
            builder.AddAttribute(52, "class", "nav nav-tabs border-0 flex-nowrap align-items-center justify-content-start");

            builder.OpenElement(53, "li");
            builder.AddAttribute(54, "class", "nav-item w-auto " + (tab_active == 1 ? "active" : ""));
            builder.OpenElement(55, "a");
            builder.AddAttribute(56, "href", "javascript:;");
            // A link is marked active for its own step and for every later step. For example, with
            // tab_active 3 all three links carry "active", and with tab_active 2 only the second
            // and third do.
            builder.AddAttribute(57, "class", (tab_active == 1 || tab_active == 2 || tab_active == 3 ? "active" : "") + " nav-link active px-3 gap-2 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
            builder.AddMarkupContent(58, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"22\" height=\"22\" viewBox=\"0 0 22 22\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M9.95999 8.24023C9.61294 8.24023 9.26001 8.55462 9.26001 9.02023C9.26001 9.3728 9.33567 9.49995 9.37361 9.54827C9.41861 9.60557 9.50864 9.67699 9.74941 9.76291L12.7615 10.8136C13.1139 10.9391 13.5166 11.1359 13.8174 11.5211C14.1248 11.9148 14.25 12.4059 14.25 12.9702C14.25 14.1979 13.2998 15.2502 12.05 15.2502H10.17C8.80474 15.2502 7.75 14.1027 7.75 12.7502C7.75 12.336 8.08579 12.0002 8.5 12.0002C8.91421 12.0002 9.25 12.336 9.25 12.7502C9.25 13.3378 9.69529 13.7502 10.17 13.7502H12.05C12.4002 13.7502 12.75 13.4425 12.75 12.9702C12.75 12.6246 12.6752 12.4956 12.6351 12.4443C12.5886 12.3847 12.4967 12.3118 12.2606 12.2276L9.2485 11.1768C8.90083 11.0531 8.49626 10.8597 8.1939 10.4747C7.88434 10.0805 7.76001 9.58766 7.76001 9.02023C7.76001 7.80585 8.70704 6.74023 9.95999 6.74023H11.84C13.2053 6.74023 14.26 7.88778 14.26 9.24023C14.26 9.65445 13.9242 9.99023 13.51 9.99023C13.0958 9.99023 12.76 9.65445 12.76 9.24023C12.76 8.65269 12.3147 8.24023 11.84 8.24023H9.95999Z\" fill=\"#1A8917\"></path><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M11 5.75C11.4142 5.75 11.75 6.08579 11.75 6.5V15.5C11.75 15.9142 11.4142 16.25 11 16.25C10.5858 16.25 10.25 15.9142 10.25 15.5V6.5C10.25 6.08579 10.5858 5.75 11 5.75Z\" fill=\"#1A8917\"></path><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M11 1.75C5.89421 1.75 1.75 5.89421 1.75 11C1.75 16.1058 5.89421 20.25 11 20.25C16.1058 20.25 20.25 16.1058 20.25 11C20.25 10.5858 20.5858 10.25 21 10.25C21.4142 10.25 21.75 10.5858 21.75 11C21.75 16.9342 16.9342 21.75 11 21.75C5.06579 21.75 0.25 16.9342 0.25 11C0.25 5.06579 5.06579 0.25 11 0.25C11.4142 0.25 11.75 0.585786 11.75 1C11.75 1.41421 11.4142 1.75 11 1.75Z\" fill=\"#1A8917\"></path><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M16.25 1C16.25 0.585786 16.5858 0.25 17 0.25H21C21.4142 0.25 21.75 0.585786 21.75 1V5C21.75 5.41421 21.4142 5.75 21 5.75C20.5858 5.75 20.25 5.41421 20.25 5V1.75H17C16.5858 1.75 16.25 1.41421 16.25 1Z\" fill=\"#1A8917\"></path><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M21.5303 0.46967C21.8232 0.762563 21.8232 1.23744 21.5303 1.53033L16.5303 6.53033C16.2374 6.82322 15.7626 6.82322 15.4697 6.53033C15.1768 6.23744 15.1768 5.76256 15.4697 5.46967L20.4697 0.46967C20.7626 0.176777 21.2374 0.176777 21.5303 0.46967Z\" fill=\"#1A8917\"></path></svg>");
            builder.AddMarkupContent(59, "<span>1. Chọn số tiền</span>");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(61, "li");
            builder.AddAttribute(62, "class", "nav-item w-auto " + (tab_active == 2 ? "active" : ""));
            builder.OpenElement(63, "a");
            builder.AddAttribute(64, "href", "javascript:;");
            builder.AddAttribute(65, "class", (tab_active == 2 || tab_active == 3 ? "active" : "") + " nav-link px-3 gap-2 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
            builder.AddMarkupContent(66, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M2 22H22\" stroke=\"#ADB4BB\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path d=\"M2.94922 22.0003L2.99922 9.97023C2.99922 9.36023 3.28922 8.78029 3.76922 8.40029L10.7692 2.95027C11.4892 2.39027 12.4992 2.39027 13.2292 2.95027L20.2292 8.39028C20.7192 8.77028 20.9992 9.35023 20.9992 9.97023V22.0003\" stroke=\"#ADB4BB\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linejoin=\"round\"></path><path d=\"M15.5 11H8.5C7.67 11 7 11.67 7 12.5V22H17V12.5C17 11.67 16.33 11 15.5 11Z\" stroke=\"#ADB4BB\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path d=\"M10 16.25V17.75\" stroke=\"#ADB4BB\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path d=\"M10.5 7.5H13.5\" stroke=\"#ADB4BB\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>");
            builder.AddMarkupContent(67, "<span>2. Chọn ngân hàng</span>");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(69, "li");
            builder.AddAttribute(70, "class", "nav-item w-auto " + (tab_active == 3 ? "active" : ""));
            builder.OpenElement(71, "a");
            builder.AddAttribute(72, "href", "javascript:;");
            builder.AddAttribute(73, "class", (tab_active == 3 ? "active" : "") + " nav-link px-3 gap-2 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
            builder.AddMarkupContent(74, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"24\" viewBox=\"0 0 25 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M1.73047 7.00047C1.73047 5.47064 2.97064 4.23047 4.50047 4.23047H20.5005C22.0303 4.23047 23.2705 5.47064 23.2705 7.00047V9.00047V17.0005C23.2705 18.5303 22.0303 19.7705 20.5005 19.7705H4.50047C2.97064 19.7705 1.73047 18.5303 1.73047 17.0005V9.00047V7.00047ZM4.50047 5.77047C3.82116 5.77047 3.27047 6.32116 3.27047 7.00047V8.23047H21.7305V7.00047C21.7305 6.32116 21.1798 5.77047 20.5005 5.77047H4.50047ZM21.7305 9.77047H3.27047V17.0005C3.27047 17.6798 3.82116 18.2305 4.50047 18.2305H20.5005C21.1798 18.2305 21.7305 17.6798 21.7305 17.0005V9.77047ZM13.7305 15.0005C13.7305 14.5752 14.0752 14.2305 14.5005 14.2305H18.5005C18.9257 14.2305 19.2705 14.5752 19.2705 15.0005C19.2705 15.4257 18.9257 15.7705 18.5005 15.7705H14.5005C14.0752 15.7705 13.7305 15.4257 13.7305 15.0005Z\" fill=\"#ADB4BB\"></path></svg>");
            builder.AddMarkupContent(75, "<span>3. Chuyển khoản</span>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // tab_active picks which step body is rendered. Values 1, 2 and 3 each have a branch;
            // any other value renders no step body.
            if (tab_active == 1)
            {
                builder.OpenElement(76, "div");
                builder.AddAttribute(77, "class", "extend-list_content mt-3 vstack gap-3");
                // tab_add 1 shows the amount picker. Any other value shows the QR image that
                // CreateRequest9pay stored in QrCode.
                if (tab_add == 1)
                {
                    builder.AddMarkupContent(78, "<div class=\"heading-4\">Chọn số tiền bạn muốn nạp:</div>");
                    builder.OpenElement(79, "div");
                    builder.AddAttribute(80, "class", "filter-list");
                    builder.OpenElement(81, "div");
                    builder.AddAttribute(82, "class", "filter-item hstack align-items-center flex-wrap gap-2");
                    foreach (var amount in amounts)
                    {
                        builder.OpenElement(83, "div");
                        builder.AddAttribute(84, "class", "filter-item_box");
                        builder.OpenElement(85, "button");
                        builder.AddAttribute(86, "type", "button");
                        // The foreach variable is a fresh variable on each iteration, so each
                        // button's lambda passes its own amount to ChooseAmount.
                        builder.AddAttribute(87, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChooseAmount(amount)));
                        // Highlighting compares against tab_amount, which the free-text input also
                        // sets. Typing 200.000 highlights the 200.000 preset button even though it
                        // was not clicked.
                        builder.AddAttribute(88, "class", (tab_amount == amount ? "is-active" : "") + " filter-item_box--choose");
                        // vi-VN groups thousands with dots, so 1000000 is shown as 1.000.000.
                        // Input and CreateRequest9pay remove those dots again before converting.
                        builder.AddContent(89, string.Format(new CultureInfo("vi-VN"), "{0:#,##0}", amount));
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    builder.OpenElement(131, "div");
                    builder.AddAttribute(132, "class", "filter-item_box filter-item_box__other hstack gap-2");
                    builder.AddAttribute(133, "id", "filterPriceOther");
                    // The "other amount" button is static markup with no handler. The custom
                    // amount comes from the input beside it.
                    builder.AddMarkupContent(134, "<button type=\"button\" class=\"filter-item_box--choose\">Số khác</button>");
                    builder.OpenElement(135, "div");
                    builder.AddAttribute(136, "class", "filter-item_input position-relative");
                    builder.OpenElement(137, "div");
                    builder.AddAttribute(138, "class", "filter-item_input__wrapper position");
                    builder.OpenElement(139, "input");
                    builder.AddAttribute(140, "type", "text");
                    builder.AddAttribute(141, "pattern", "[0-9]*");
                    // oninput calls Input on every keystroke, which rewrites tab_amount and
                    // Amount9Pay with the parsed, re-formatted value. The onchange binder below
                    // also stores the raw text in Amount9Pay when the field is committed.
                    builder.AddAttribute(142, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, Input));
                    builder.AddAttribute(143, "placeholder", "1.000.000");
                    builder.AddAttribute(144, "style", "width: 100%; opacity: initial; visibility: initial; pointer-events: initial; color:red;");
                    builder.AddAttribute(145, "value", BindConverter.FormatValue(Amount9Pay));
                    builder.AddAttribute(146, "onchange", EventCallback.Factory.CreateBinder(this, value => Amount9Pay = value, Amount9Pay));
                    // Tells the renderer that the onchange binder updates the value attribute.
                    // Blazor then keeps the DOM value in sync with Amount9Pay without overwriting
                    // what the user is typing.
                    builder.SetUpdatesAttributeName("value");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else
                {
                    builder.OpenElement(147, "div");
                    builder.AddAttribute(148, "class", "filter-list");
                    builder.AddAttribute(149, "style", "text-align: center;");
                    builder.OpenElement(150, "img");
                    // QrCode is used directly as the image source. DownloadImage later fetches the
                    // same string as a URL.
                    builder.AddAttribute(151, "src", QrCode);
                    builder.AddAttribute(152, "style", "width: 100%;");
                    builder.CloseElement();
                    builder.CloseElement();
                }
                builder.OpenElement(153, "div");
                builder.AddAttribute(154, "class", "hstack gap-3 align-items-center justify-content-center");
                // While CreateRequest9pay is waiting on the request, the spinner replaces the
                // buttons, so the top-up button cannot be pressed again mid-request.
                if (isLoading)
                {
                    builder.OpenComponent<Loading>(155);
                    builder.CloseComponent();
                }
                else if (tab_add == 1)
                {
                    builder.OpenElement(156, "a");
                    builder.AddAttribute(157, "href", "javascript:;");
                    builder.AddAttribute(158, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CreateRequest9pay));
                    builder.AddAttribute(159, "class", "button-theme button-gradient_green flex-fill");
                    builder.AddContent(160, "NẠP");
                    builder.CloseElement();
                }
                else
                {
                    builder.OpenElement(161, "a");
                    builder.AddAttribute(162, "href", "javascript:;");
                    // Going back only resets tab_add. QrCode keeps the previous image until the
                    // next successful request replaces it.
                    builder.AddAttribute(163, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeAddMoneyTab(1)));
                    builder.AddAttribute(164, "class", "button-theme button-gradient_green flex-fill");
                    builder.AddContent(165, "QUAY LẠI");
                    builder.CloseElement();
                    builder.OpenElement(167, "a");
                    builder.AddAttribute(168, "href", "javascript:;");
                    builder.AddAttribute(169, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, DownloadImage));
                    builder.AddAttribute(170, "class", "button-theme button-gradient_green flex-fill");
                    builder.AddAttribute(171, "style", "background: #2b2b2b;");
                    builder.AddContent(172, "TẢI XUỐNG");
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();
            }
            else if (tab_active == 2)
            {
                builder.OpenElement(173, "div");
                builder.AddAttribute(174, "class", "extend-list_content mt-3 vstack gap-3");
                builder.AddMarkupContent(175, "<div class=\"heading-4\">Chọn ngân hàng</div>");
                builder.OpenElement(176, "div");
                builder.AddAttribute(177, "class", "filter-list");
                builder.OpenElement(178, "div");
                builder.AddAttribute(179, "class", "filter-item filter-item_bank row hstack align-items-center flex-wrap g-2");
                foreach (var bankImage in bankImages)
                {
                    // The Id is copied into a local for the click lambda, so each bank button
                    // keeps its own id.
                    var bankId = bankImage.Id;
                    builder.OpenElement(180, "div");
                    builder.AddAttribute(181, "class", "filter-item_box col-4");
                    builder.OpenElement(182, "button");
                    builder.AddAttribute(183, "type", "button");
                    builder.AddAttribute(184, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChooseBank(bankId)));
                    builder.AddAttribute(185, "class", (tab_bank == bankId ? "is-active" : "") + " filter-item_box--choose");
                    builder.OpenElement(186, "img");
                    builder.AddAttribute(187, "src", bankImage.Image);
                    builder.AddAttribute(188, "class", "h-auto mw-100");
                    builder.AddAttribute(189, "alt", "");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();
                builder.OpenElement(196, "div");
                builder.AddAttribute(197, "class", "hstack gap-3 align-items-center justify-content-center");
                builder.OpenElement(198, "a");
                builder.AddAttribute(199, "href", "javascript:;");
                // These two buttons are the only visible way to move from step 2, either back to
                // step 1 or forward to step 3.
                builder.AddAttribute(200, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTab(1)));
                builder.AddAttribute(201, "class", "button-theme button-outline_green flex-fill");
                builder.AddContent(202, "Quay lại");
                builder.CloseElement();
                builder.OpenElement(204, "a");
                builder.AddAttribute(205, "href", "javascript:;");
                builder.AddAttribute(206, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTab(3)));
                builder.AddAttribute(207, "class", "button-theme button-gradient_green flex-fill");
                builder.AddContent(208, "Tiếp tục");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            else if (tab_active == 3)
            {
                builder.OpenElement(209, "div");
                builder.AddAttribute(210, "class", "extend-list_content mt-3 vstack gap-3");
                builder.AddMarkupContent(211, "<div class=\"heading-4\">Khách hàng sử dụng ứng dụng chuyển tiền và tạo lệnh chuyển khoản theo thông tin bên dưới. Vui lòng nhập chính xác để việc nạp tiền được diễn ra nhanh chóng.</div>");
                // isLoading is true while Get_Bank runs, so the account list is replaced by the
                // spinner until the request ends.
                if (isLoading)
                {
                    builder.OpenComponent<Loading>(212);
                    builder.CloseComponent();
                }
                else
                {
                    // Every entry of banks is rendered. The step-2 choice in tab_bank is not
                    // consulted here; it only drives the highlight in step 2.
                    foreach (AccountBankEvveVikModel e in banks)
                    {
                        builder.OpenElement(213, "div");
                        builder.AddAttribute(214, "class", "bank-transfer vstack gap-15px");
                        builder.AddMarkupContent(215, "<div class=\"heading-4 fw-medium primary-color\">Tài khoản nhận/thụ hưởng:</div>");
                        builder.OpenElement(216, "div");
                        builder.AddAttribute(217, "class", "vstack gap-2");

                        builder.OpenElement(218, "div");
                        builder.AddAttribute(219, "class", "text-black fw-bold hstack align-items-center gap-3 heading-4");
                        builder.AddMarkupContent(220, "<div class=\"flex-shrink-0\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"18\" height=\"18\" viewBox=\"0 0 18 18\" fill=\"none\">" + CardIconOuterPath + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M3.34907 3.34907C3.92429 2.77386 4.73634 2.54102 5.66602 2.54102H12.3327C13.2624 2.54102 14.0744 2.77386 14.6496 3.34907C15.2248 3.92429 15.4577 4.73634 15.4577 5.66602V12.3327C15.4577 13.2624 15.2248 14.0744 14.6496 14.6496C14.0744 15.2248 13.2624 15.4577 12.3327 15.4577H5.66602C4.73634 15.4577 3.92429 15.2248 3.34907 14.6496C2.77386 14.0744 2.54102 13.2624 2.54102 12.3327V5.66602C2.54102 4.73634 2.77386 3.92429 3.34907 3.34907ZM4.23296 4.23296C3.97484 4.49107 3.79102 4.92902 3.79102 5.66602V12.3327C3.79102 13.0697 3.97484 13.5076 4.23296 13.7657C4.49107 14.0239 4.92902 14.2077 5.66602 14.2077H12.3327C13.0697 14.2077 13.5076 14.0239 13.7657 13.7657C14.0239 13.5076 14.2077 13.0697 14.2077 12.3327V5.66602C14.2077 4.92902 14.0239 4.49107 13.7657 4.23296C13.5076 3.97484 13.0697 3.79102 12.3327 3.79102H5.66602C4.92902 3.79102 4.49107 3.97484 4.23296 4.23296Z\" fill=\"#444444\"></path><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M2.54102 6.91602C2.54102 6.57084 2.82084 6.29102 3.16602 6.29102H5.23268C6.72786 6.29102 7.94101 7.50417 7.94101 8.99935C7.94101 10.4945 6.72786 11.7077 5.23268 11.7077H3.16602C2.82084 11.7077 2.54102 11.4279 2.54102 11.0827C2.54102 10.7375 2.82084 10.4577 3.16602 10.4577H5.23268C6.0375 10.4577 6.69101 9.80417 6.69101 8.99935C6.69101 8.19453 6.0375 7.54102 5.23268 7.54102H3.16602C2.82084 7.54102 2.54102 7.26119 2.54102 6.91602Z\" fill=\"#444444\"></path><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M11.707 7.32422C11.707 6.97904 11.9869 6.69922 12.332 6.69922H14.832C15.1772 6.69922 15.457 6.97904 15.457 7.32422C15.457 7.6694 15.1772 7.94922 14.832 7.94922H12.332C11.9869 7.94922 11.707 7.6694 11.707 7.32422Z\" fill=\"#444444\"></path><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M11.707 10.666C11.707 10.3208 11.9869 10.041 12.332 10.041H14.832C15.1772 10.041 15.457 10.3208 15.457 10.666C15.457 11.0112 15.1772 11.291 14.832 11.291H12.332C11.9869 11.291 11.707 11.0112 11.707 10.666Z\" fill=\"#444444\"></path><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M4.16602 8.99935C4.16602 8.53911 4.53911 8.16602 4.99935 8.16602H5.08268C5.54292 8.16602 5.91602 8.53911 5.91602 8.99935C5.91602 9.45959 5.54292 9.83268 5.08268 9.83268H4.99935C4.53911 9.83268 4.16602 9.45959 4.16602 8.99935Z\" fill=\"#444444\"></path></svg></div>");
                        builder.AddContent(221, e.BankName);
                        builder.CloseElement();

                        builder.OpenElement(223, "div");
                        builder.AddAttribute(224, "class", "text-black fw-bold hstack align-items-center gap-3 heading-4");
                        builder.AddMarkupContent(225, "<div class=\"flex-shrink-0\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"20\" height=\"20\" viewBox=\"0 0 20 20\" fill=\"none\"><path d=\"M9.99935 10.0007C5.39699 10.0007 1.66602 13.7316 1.66602 18.334C1.66602 18.7942 2.03911 19.1673 2.49935 19.1673C2.95959 19.1673 3.33268 18.7942 3.33268 18.334C3.33268 14.6521 6.31746 11.6673 9.99935 11.6673C13.6812 11.6673 16.666 14.6521 16.666 18.334C16.666 18.7942 17.0391 19.1673 17.4993 19.1673C17.9596 19.1673 18.3327 18.7942 18.3327 18.334C18.3327 13.7316 14.6017 10.0007 9.99935 10.0007Z\" fill=\"#444444\"></path><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M10.0007 7.66732C11.4734 7.66732 12.6673 6.47341 12.6673 5.00065C12.6673 3.52789 11.4734 2.33398 10.0007 2.33398C8.52789 2.33398 7.33398 3.52789 7.33398 5.00065C7.33398 6.47341 8.52789 7.66732 10.0007 7.66732ZM10.0007 9.16732C12.3018 9.16732 14.1673 7.30184 14.1673 5.00065C14.1673 2.69946 12.3018 0.833984 10.0007 0.833984C7.69946 0.833984 5.83398 2.69946 5.83398 5.00065C5.83398 7.30184 7.69946 9.16732 10.0007 9.16732Z\" fill=\"#444444\"></path></svg></div>");
                        builder.AddContent(226, e.BankUser);
                        builder.CloseElement();

                        builder.OpenElement(228, "div");
                        builder.AddAttribute(229, "class", "primary-color fw-bold hstack align-items-center gap-3 heading-4");
                        builder.AddMarkupContent(230, "<div class=\"flex-shrink-0\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"18\" height=\"18\" viewBox=\"0 0 18 18\" fill=\"none\">" + CardIconOuterPath + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M5.25 6.5C5.25 6.15482 5.52982 5.875 5.875 5.875H12.125C12.4702 5.875 12.75 6.15482 12.75 6.5C12.75 6.84518 12.4702 7.125 12.125 7.125H5.875C5.52982 7.125 5.25 6.84518 5.25 6.5Z\" fill=\"#444444\"></path><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M5.25 11.5C5.25 11.1548 5.52982 10.875 5.875 10.875H12.125C12.4702 10.875 12.75 11.1548 12.75 11.5C12.75 11.8452 12.4702 12.125 12.125 12.125H5.875C5.52982 12.125 5.25 11.8452 5.25 11.5Z\" fill=\"#444444\"></path></svg></div>");
                        builder.AddContent(231, e.BankNumber);
                        builder.CloseElement();
                        builder.CloseElement();

                        // A hidden amount row whose text is fixed markup, not taken from
                        // tab_amount or Amount9Pay.
                        builder.AddMarkupContent(233, "<div class=\"bank-transfer_divider hstack gap-2\" style=\"display:none;\"><div class=\"heading-4 fw-medium primary-color\">Số tiền:</div><div class=\"heading-4\">1.000.000đ</div></div>");
                        builder.OpenElement(234, "div");
                        builder.AddAttribute(235, "class", "bank-transfer_divider vstack gap-2");
                        builder.AddMarkupContent(236, "<div class=\"heading-4 fw-medium primary-color\">Nội dung chuyển khoản</div>");
                        builder.OpenElement(237, "div");
                        builder.AddAttribute(238, "class", "heading-3");
                        builder.AddAttribute(239, "style", "color:#ff2121;");
                        builder.AddContent(240, e.BankContent);
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                }
                builder.AddMarkupContent(241, "<div class=\"heading-4\" style=\"display:none;\">Nhấn xác nhận sau khi đã chuyển khoản.</div>");
                builder.OpenElement(242, "div");
                builder.AddAttribute(243, "class", "hstack gap-3 align-items-center justify-content-center");
                // The back and confirm controls for step 3 sit in a container hidden with
                // display:none. The confirm button opens a modal by id through Bootstrap's data
                // attributes.
                builder.AddAttribute(244, "style", "display:none;");
                builder.OpenElement(245, "a");
                builder.AddAttribute(246, "href", "javascript:;");
                builder.AddAttribute(247, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTab(2)));
                builder.AddAttribute(248, "class", "button-theme button-outline_green flex-fill");
                builder.AddContent(249, "Quay lại");
                builder.CloseElement();
                builder.AddMarkupContent(251, "<button data-bs-toggle=\"modal\" data-bs-target=\"#modal-transfer\" class=\"button-theme button-gradient_green flex-fill\">Xác nhận</button>");
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Both modals are plain markup found by id. SaveImage opens modal-order-success or
            // modal-error through the JS module's openModal. The static backdrop and disabled
            // keyboard mean only the Close button dismisses them.
            builder.AddMarkupContent(253, "<div class=\"modal modal-bottom fade modal-notification\" id=\"modal-order-success\" data-bs-backdrop=\"static\" data-bs-keyboard=\"false\"><div class=\"modal-dialog modal-dialog-centered\"><div class=\"modal-content border-0\"><div class=\"modal-body bg-white\"><div class=\"vstack align-items-center justify-content-center gap-15px\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M39.247 8.82031H18.7537C12.7845 8.82031 7.95117 13.6778 7.95117 19.6228V42.3636C7.95117 48.3086 12.8087 53.1661 18.7537 53.1661H39.2228C45.192 53.1661 50.0253 48.3086 50.0253 42.3636V19.6228C50.0495 13.6536 45.192 8.82031 39.247 8.82031Z\" fill=\"#1A8917\"></path><path d=\"M34.6797 4.83398H23.3214C20.8081 4.83398 18.7539 6.86398 18.7539 9.37732V11.649C18.7539 14.1623 20.7839 16.1923 23.2972 16.1923H34.6797C37.1931 16.1923 39.2231 14.1623 39.2231 11.649V9.37732C39.2472 6.86398 37.1931 4.83398 34.6797 4.83398Z\" fill=\"#1A8917\"></path><path d=\"M26.1248 40.9634C25.6657 40.9634 25.2065 40.7942 24.844 40.4317L21.219 36.8067C20.5182 36.1059 20.5182 34.9459 21.219 34.245C21.9198 33.5442 23.0798 33.5442 23.7807 34.245L26.1248 36.5892L34.5107 28.2034C35.2115 27.5025 36.3715 27.5025 37.0723 28.2034C37.7732 28.9042 37.7732 30.0642 37.0723 30.765L27.4057 40.4317C27.0673 40.7942 26.584 40.9634 26.1248 40.9634Z\" fill=\"#1A8917\"></path></svg><div class=\"heading-3 text-black text-center\">Lưu hình thành công, kiểm tra thư viện hình ảnh của bạn.</div><div class=\"text-center hstack gap-2 w-100\"><button type=\"button\" data-bs-dismiss=\"modal\" class=\"button-theme button-outline_green flex-fill w-50\">Đóng</button></div></div></div></div></div></div>");
            builder.AddMarkupContent(254, "<div class=\"modal modal-bottom fade modal-notification\" id=\"modal-error\" data-bs-backdrop=\"static\" data-bs-keyboard=\"false\"><div class=\"modal-dialog modal-dialog-centered\"><div class=\"modal-content border-0\"><div class=\"modal-body bg-white\"><div class=\"vstack align-items-center justify-content-center gap-15px\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M39.2466 8.8208H18.7533C12.7841 8.8208 7.95081 13.6783 7.95081 19.6233V42.3641C7.95081 48.3091 12.8083 53.1666 18.7533 53.1666H39.2225C45.1916 53.1666 50.025 48.3091 50.025 42.3641V19.6233C50.0491 13.6541 45.1916 8.8208 39.2466 8.8208Z\" fill=\"#FF4545\"></path><path d=\"M34.6791 4.8335H23.3208C20.8075 4.8335 18.7533 6.8635 18.7533 9.37683V11.6485C18.7533 14.1618 20.7833 16.1918 23.2966 16.1918H34.6791C37.1925 16.1918 39.2225 14.1618 39.2225 11.6485V9.37683C39.2466 6.8635 37.1925 4.8335 34.6791 4.8335Z\" fill=\"#FF4545\"></path><path d=\"M35.1142 37.7485L31.61 34.2443L34.9934 30.861C35.6942 30.1601 35.6942 29.0001 34.9934 28.2993C34.2925 27.5985 33.1325 27.5985 32.4317 28.2993L29.0484 31.6826L25.5442 28.1785C24.8434 27.4776 23.6834 27.4776 22.9825 28.1785C22.2817 28.8793 22.2817 30.0393 22.9825 30.7401L26.4867 34.2443L22.8859 37.8451C22.185 38.546 22.185 39.706 22.8859 40.4068C23.2484 40.7693 23.7075 40.9385 24.1667 40.9385C24.6259 40.9385 25.085 40.7693 25.4475 40.4068L29.0484 36.806L32.5525 40.3101C32.915 40.6726 33.3742 40.8418 33.8334 40.8418C34.2925 40.8418 34.7517 40.6726 35.1142 40.3101C35.815 39.6093 35.815 38.4735 35.1142 37.7485Z\" fill=\"#FF4545\"></path></svg><div class=\"heading-3 text-black text-center\">Không tải được hình. Vui lòng cấp quyền đọc bộ nhớ cho ứng dụng trong cài đặt.</div><div class=\"text-center hstack gap-2 w-100\"><button type=\"button\" data-bs-dismiss=\"modal\" class=\"button-theme button-gradient_green flex-fill w-50\" style=\"background: #ff5858;\">Đóng</button></div></div></div></div></div></div>");
        }

        /// <summary>
        /// Loading happens after the first render, because JS interop calls cannot be made before
        /// the component has rendered. Later renders do nothing here.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // Imports the module; its openModal function is later called from SaveImage. The
                // reference is then wrapped in a new Lazy so the field holds the imported module.
                var _tt = await this.JS.InvokeAsync<IJSObjectReference>("import", "/dev.js");
                tt = new Lazy<IJSObjectReference>(() => _tt);
                // Get_Bank runs first and triggers a render with isLoading set. The office info is
                // fetched only after the bank list request has finished.
                await this.Get_Bank();
                var data = await api.Get_Info_EvveVik();
                truso = data;
                // A re-render must be requested explicitly here, because OnAfterRenderAsync does
                // not schedule one by itself. Without it the office list and bank accounts would
                // not appear.
                StateHasChanged();
            }
        }
        [Inject] private IJSRuntime JS { get; set; }
        [Inject] private NavigationManager NavigationManager { get; set; }
        /// <summary>
        /// Current transfer step: 1 amount, 2 bank, 3 transfer details. It starts at step 1.
        /// </summary>
        private int tab_active { get; set; } = 1;
        /// <summary>
        /// Used by the step buttons. The explicit StateHasChanged makes the new step body render.
        /// </summary>
        private void ChangeTab(int tab)
        {
            tab_active = tab;
            StateHasChanged();
        }

        /// <summary>
        /// Numeric form of the chosen amount, used only to highlight the preset button that matches
        /// it.
        /// </summary>
        private int tab_amount { get; set; } = 100000;
        /// <summary>
        /// Display text of the amount in vi-VN format, initially 100.000. CreateRequest9pay reads
        /// the amount from this string, not from tab_amount.
        /// </summary>
        private string Amount9Pay { get; set; } = string.Format(new CultureInfo("vi-VN"), "{0:#,##0}", 100000);
        /// <summary>
        /// Keeps tab_amount and Amount9Pay in step, so the highlighted button and the text field
        /// show the same value.
        /// </summary>
        private void ChooseAmount(int amount)
        {
            tab_amount = amount;
            Amount9Pay = string.Format(new CultureInfo("vi-VN"), "{0:#,##0}", amount);
            StateHasChanged();
        }
        /// <summary>
        /// Removes the dots from the typed text before converting and re-formats the result. For
        /// example, typing 1.500.000 gives 1500000 and the field then shows 1.500.000. The 0 passed
        /// to Extensions.ToInt is the fallback value used when conversion fails.
        /// </summary>
        private void Input(ChangeEventArgs value)
        {
            var data = Extensions.ToInt(value.Value.ToString().Replace(".", ""), 0);
            tab_amount = data;
            Amount9Pay = string.Format(new CultureInfo("vi-VN"), "{0:#,##0}", data);
        }

        /// <summary>
        /// Id of the highlighted bank in step 2. It starts at 1, the first entry of bankImages.
        /// </summary>
        private int tab_bank { get; set; } = 1;
        private void ChooseBank(int bank)
        {
            tab_bank = bank;
            StateHasChanged();
        }
        /// <summary>
        /// Starts as an empty list, so step 3 renders no accounts if loading fails or has not
        /// finished.
        /// </summary>
        private List<AccountBankEvveVikModel> banks = new List<AccountBankEvveVikModel>();
        /// <summary>
        /// Sets isLoading and re-renders first, so the spinner shows during the request. Exceptions
        /// from the service are swallowed, which leaves banks as it was. It ends without a render
        /// of its own; OnAfterRenderAsync re-renders afterwards.
        /// </summary>
        private async Task Get_Bank()
        {
            isLoading = true;
            StateHasChanged();
            try
            {
                banks = await api.Get_AccountBankEvveVik();
            }
            catch (Exception)
            {
            }

            isLoading = false;
        }

        /// <summary>
        /// 1 shows the amount picker in step 1 and 2 shows the QR image. Only CreateRequest9pay
        /// sets it to 2, and only ChangeAddMoneyTab sets it back.
        /// </summary>
        private int tab_add { get; set; } = 1;
        /// <summary>
        /// Image source returned by Request9Pay. It stays empty until a request returns a non-empty
        /// value.
        /// </summary>
        private string QrCode { get; set; } = "";
        /// <summary>
        /// Shows the spinner, converts the amount text to a number, and requests a QR image for it.
        /// For example, "500.000" becomes 500000 and is sent to Request9Pay.
        /// </summary>
        private async Task CreateRequest9pay()
        {
            isLoading = true;
            StateHasChanged();
            var price = Extensions.ToInt(Amount9Pay.Replace(".", ""), 0);
            // A zero or unparsable amount skips the request, and the page stays on the picker.
            if (price > 0)
            {
                var qr = await api.Request9Pay(price);
                // Only a non-empty result switches to the QR view. An empty one leaves tab_add at
                // 1 with no message.
                if (!string.IsNullOrEmpty(qr))
                {
                    isLoading = false;
                    tab_add = 2;
                    QrCode = qr;
                }
            }
            // isLoading is cleared on both paths, and the final StateHasChanged shows either the
            // QR view or the picker again.
            isLoading = false;
            StateHasChanged();
        }
        private void ChangeAddMoneyTab(int tab)
        {
            tab_add = tab;
            StateHasChanged();
        }
        /// <summary>
        /// Downloads the bytes at QrCode with a new HttpClient and wraps them in a stream for
        /// SaveImage. SaveImage disposes that stream through its using declaration.
        /// </summary>
        private async Task DownloadImage()
        {
            using var client = new HttpClient();
            var imageBytes = await client.GetByteArrayAsync(QrCode);
            var ms = new MemoryStream(imageBytes);
            SaveImage(ms);
        }
        /// <summary>
        /// Buffers the image, then saves it through MediaStore on Android API 29 and later, or as a
        /// file in the public Pictures folder on older versions. It ends by opening the success
        /// modal; any exception thrown on the way opens the error modal instead.
        /// </summary>
        public async Task SaveImage(Stream imageStream)
        {
            try
            {
                using Stream stream = imageStream;
                using MemoryStream memoryStream = new MemoryStream();
                // CopyTo leaves the source at its end, so both positions are reset. The API 29
                // branch decodes from stream and the older branch writes memoryStream's bytes.
                stream.CopyTo(memoryStream);

                stream.Position = 0;
                memoryStream.Position = 0;

                // The current MAUI activity provides the ContentResolver in the MediaStore branch
                // and sends the scan broadcast in the other branch.
                var activity = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity;
                // From Android API 29, images are added through MediaStore, with a relative path,
                // instead of being written to a file path.
                if (OperatingSystem.IsAndroidVersionAtLeast(29))
                {
                    var resolver = activity.ContentResolver;
                    var contentValues = new Android.Content.ContentValues();
                    contentValues.Put(Android.Provider.MediaStore.IMediaColumns.DisplayName, "image" + DateTime.Now.ToString("ddmmyyhhmmtt") + ".png");
                    contentValues.Put(Android.Provider.MediaStore.IMediaColumns.MimeType, "image/png");
                    // Places the image under DCIM/image in shared storage, with the display name
                    // and PNG MIME type set above.
                    contentValues.Put(Android.Provider.MediaStore.IMediaColumns.RelativePath, "DCIM/" + "image");
                    // Insert creates the gallery entry and returns its URI, which is then opened
                    // for writing.
                    var imageUri = resolver.Insert(Android.Provider.MediaStore.Images.Media.ExternalContentUri, contentValues);
                    var outputstream = resolver.OpenOutputStream(imageUri);

                    var byteArray = stream;
                    var img = new Android.Graphics.BitmapFactory.Options
                    {
                        InJustDecodeBounds = true
                    };
                    // Decodes the bytes into a bitmap and re-encodes it as PNG at quality 100
                    // straight into the gallery entry's output stream.
                    Android.Graphics.BitmapFactory.DecodeStream(byteArray).Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, outputstream);

                    // Flushing and closing the output stream finishes writing the gallery entry.
                    outputstream.Flush();
                    outputstream.Close();
                }
                else
                {
                    // Before API 29, the bytes are written unchanged to a timestamped .png file in
                    // the public Pictures directory.
                    var root = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).ToString();
                    var filePath = System.IO.Path.Combine(root, "image" + DateTime.Now.ToString("ddmmyyhhmmtt") + ".png");

                    File.WriteAllBytes(filePath, memoryStream.ToArray());

                    // The media-scanner broadcast asks Android to index the new file, so it
                    // appears in the gallery.
                    var mediaScanIntent = new Android.Content.Intent(Android.Content.Intent.ActionMediaScannerScanFile);
                    mediaScanIntent.SetData(Android.Net.Uri.FromFile(new Java.IO.File(filePath)));
                    activity.SendBroadcast(mediaScanIntent);
                }

                // The id matches the success modal added at the end of BuildRenderTree.
                await this.tt.Value.InvokeVoidAsync("openModal", "modal-order-success");
            }
            catch (Exception ex)
            {
                // Any failure while saving, including a missing permission, ends here and opens
                // the error modal added at the end of BuildRenderTree.
                await this.tt.Value.InvokeVoidAsync("openModal", "modal-error");
            }
        }
    }
}

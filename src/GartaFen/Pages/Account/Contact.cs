/*
 * Renders a contact page at its route. On initialization it fetches one EvveVikModel from the
 * injected service, and until that call returns the page shows only a loading component. Once data
 * arrives, BuildRenderTree lays out a company block, one block per entry in TruSo, a working-hours
 * block and a row of social links, all read from the single field d. Each block comes from a
 * helper that wraps its output in a render-tree region, so each helper numbers its frames from
 * zero. The helpers share only d, the icon constants and the two static row builders.
 */
using GartaFen.Data;
using GartaFen.Data.Model.Response;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace GartaFen.Pages.Account
{
    /// <summary>
    /// The component is served at the given route and wrapped in ExtendLayout instead of the
    /// default layout.
    /// </summary>
    [Layout(typeof(Shared.ExtendLayout))]
    [Route("/thong-tin-lien-he")]
    public class Contact : ComponentBase
    {
        #region API Connect
        /// <summary>
        /// Filled in by dependency injection before OnInitializedAsync runs; the only call made
        /// through it is Get_Info_EvveVik.
        /// </summary>
        [Inject]
        private Data.IServices api { get; set; }
        #endregion
        #region Var Binding
        /// <summary>
        /// Starts as an empty model so the field is not null before the fetch. It is replaced
        /// wholesale by the service result and read by every Build helper.
        /// </summary>
        private EvveVikModel d = new EvveVikModel();
        #endregion
        #region Var
        /// <summary>
        /// Starts true because the first render happens before the awaited fetch completes, and
        /// that render must show the Loading component instead of the content.
        /// </summary>
        private bool isLoading = true;

        #endregion
        #region On Load
        /// <summary>
        /// Blazor renders once when this method yields at the await and again when the returned
        /// task completes, so the second render sees the new d with isLoading false.
        /// </summary>
        protected async override Task OnInitializedAsync()
        {
            // If the service call throws, the empty catch swallows the exception. In that case
            // isLoading stays true, the page keeps showing the Loading component, and d keeps its
            // earlier value.
            try
            {
                d = await api.Get_Info_EvveVik();

                // Cleared only after d has been assigned, so the content branch is rendered from
                // the fetched model.
                isLoading = false;
            }
            catch
            {

            }
        }
        #endregion
        #region Render
        /// <summary>
        /// Class list shared by every icon-plus-text row built by BuildIconRow.
        /// </summary>
        private const string RowClass = "text-black fw-normal hstack align-items-center gap-3 heading-4";

        /// <summary>
        /// The icon constants are inserted with AddMarkupContent, so they are emitted as raw HTML
        /// rather than encoded text, and any edit must stay well-formed markup.
        /// </summary>
        private const string LogoIcon = "<img src=\"/theme/assets/images/logo-icon_primary.png\" width=\"24px\" class=\"img-fluid\" alt>";

        private const string TaxCodeIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"20\" height=\"20\" viewBox=\"0 0 20 20\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M3.41602 2.5C3.41602 2.08579 3.7518 1.75 4.16602 1.75H9.99935C10.1784 1.75 10.3515 1.81404 10.4874 1.93056L16.3208 6.93056C16.487 7.07304 16.5827 7.28106 16.5827 7.5V17.5C16.5827 17.9142 16.2469 18.25 15.8327 18.25H4.16602C3.7518 18.25 3.41602 17.9142 3.41602 17.5V2.5ZM4.91602 3.25V16.75H15.0827V8.25H9.99935C9.58513 8.25 9.24935 7.91421 9.24935 7.5V3.25H4.91602ZM10.7493 4.13067L13.8052 6.75H10.7493V4.13067ZM6.81879 11.6667C6.81879 11.2525 7.15458 10.9167 7.56879 10.9167H9.99935C10.4136 10.9167 10.7493 11.2525 10.7493 11.6667C10.7493 12.0809 10.4136 12.4167 9.99935 12.4167H7.56879C7.15458 12.4167 6.81879 12.0809 6.81879 11.6667ZM6.81879 14.5833C6.81879 14.1691 7.15458 13.8333 7.56879 13.8333H12.4299C12.8441 13.8333 13.1799 14.1691 13.1799 14.5833C13.1799 14.9975 12.8441 15.3333 12.4299 15.3333H7.56879C7.15458 15.3333 6.81879 14.9975 6.81879 14.5833Z\" fill=\"#212C28\"></path></svg>";

        private const string AddressIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"20\" height=\"20\" viewBox=\"0 0 20 20\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M3.52129 3.3982C3.29845 3.29698 3.03855 3.3145 2.83181 3.44469C2.62508 3.57488 2.5 3.79978 2.5 4.04134V14.6663C2.5 14.9426 2.66322 15.1937 2.9181 15.3095L7.59048 17.4319C7.63125 17.4508 7.67348 17.4658 7.7166 17.4769C7.82131 17.5037 7.93029 17.5067 8.03537 17.4866C8.08697 17.4767 8.13764 17.4612 8.18639 17.4402L12.9248 15.4416L17.312 17.4345C17.5349 17.5357 17.7948 17.5182 18.0015 17.388C18.2083 17.2578 18.3333 17.0329 18.3333 16.7913V6.16634C18.3333 5.89006 18.1701 5.63899 17.9152 5.52321L13.2408 3.39986C13.21 3.38563 13.1783 3.37365 13.146 3.36394C13.0773 3.34326 13.0063 3.333 12.9356 3.33301C12.8792 3.33301 12.8227 3.33952 12.7672 3.35266C12.7264 3.36232 12.6863 3.37553 12.6474 3.39226L7.90856 5.39113L3.52129 3.3982ZM12.2159 5.11555L8.61742 6.63341V15.7171L12.2159 14.1993V5.11555ZM13.6553 14.2131L16.8939 15.6843V6.61955L13.6553 5.1484V14.2131ZM3.93939 5.1484L7.17803 6.61955V15.6843L3.93939 14.2131V5.1484Z\" fill=\"#212C28\"></path></svg>";

        private const string PhoneIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"20\" height=\"20\" viewBox=\"0 0 20 20\" fill=\"none\"><path d=\"M7.08107 2.36914H4.96744C3.32136 2.36914 2.14109 3.92737 2.66797 5.48888C3.72105 8.60981 5.13717 11.3747 6.98231 13.2198C8.82746 15.065 11.5923 16.4811 14.7133 17.5341C16.2747 18.0611 17.833 16.8808 17.833 15.2347V13.1207C17.833 12.5156 17.5051 11.9581 16.9762 11.6641L15.1348 10.6403L15.0012 10.5737C14.5487 10.3727 14.027 10.3825 13.5795 10.6063L11.8951 11.4475L11.8551 11.4351C11.7886 11.4134 11.7138 11.3873 11.632 11.3564C11.2132 11.1982 10.7937 10.9773 10.4052 10.686C10.2367 10.5597 10.0773 10.4223 9.92856 10.2735C9.77795 10.1229 9.6389 9.96137 9.51102 9.79027C9.22075 9.40189 9.00001 8.98242 8.84138 8.56365L8.76239 8.34041L8.74928 8.29921L9.5911 6.61734C9.83706 6.12549 9.82451 5.5439 9.55759 5.06305L8.53825 3.22686C8.24432 2.69748 7.6865 2.36914 7.08107 2.36914ZM4.96744 4.03581H7.08108L8.10041 5.87194L7.11838 7.83604C7.03618 8.00044 7.01064 8.1874 7.04573 8.36782C7.16881 9.00056 7.50665 9.89243 8.17602 10.788C8.35074 11.0218 8.54182 11.2438 8.75006 11.4521C8.95583 11.6578 9.17493 11.8467 9.40547 12.0196C10.303 12.6924 11.197 13.0302 11.8316 13.1519C12.0113 13.1864 12.1975 13.1607 12.3612 13.0788L14.3249 12.097L16.1663 13.1207V15.2347C16.1663 15.7618 15.7063 16.1102 15.2461 15.955C12.3479 14.9771 9.78271 13.6632 8.16083 12.0413C6.53895 10.4194 5.22507 7.85419 4.24716 4.95603C4.09189 4.49586 4.44036 4.03581 4.96744 4.03581Z\" fill=\"#212C28\"></path></svg>";

        /// <summary>
        /// The two branch icons use strokes, while the company icons above use fills.
        /// BranchPhoneIcon also has a 16-wide view box instead of 20.
        /// </summary>
        private const string BranchAddressIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"20\" height=\"20\" viewBox=\"0 0 20 20\" fill=\"none\"><path d=\"M3.01675 7.07533C4.65842 -0.141339 15.3501 -0.133006 16.9834 7.08366C17.9417 11.317 15.3084 14.9003 13.0001 17.117C11.3251 18.7337 8.67508 18.7337 6.99175 17.117C4.69175 14.9003 2.05842 11.3087 3.01675 7.07533Z\" stroke=\"#444444\" stroke-width=\"1.5\"></path><path d=\"M7.70898 9.58333L8.95898 10.8333L12.2923 7.5\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>";

        private const string BranchPhoneIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"20\" viewBox=\"0 0 16 20\" fill=\"none\"><path d=\"M14.6673 5.83366V14.167C14.6673 17.5003 13.834 18.3337 10.5007 18.3337H5.50065C2.16732 18.3337 1.33398 17.5003 1.33398 14.167V5.83366C1.33398 2.50033 2.16732 1.66699 5.50065 1.66699H10.5007C13.834 1.66699 14.6673 2.50033 14.6673 5.83366Z\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path d=\"M9.66732 4.58398H6.33398\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path><path d=\"M8.00065 15.9173C8.71402 15.9173 9.29232 15.339 9.29232 14.6257C9.29232 13.9123 8.71402 13.334 8.00065 13.334C7.28728 13.334 6.70898 13.9123 6.70898 14.6257C6.70898 15.339 7.28728 15.9173 8.00065 15.9173Z\" stroke=\"#444444\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>";

        /// <summary>
        /// Sequence numbers are fixed literals so the same frame keeps the same number across
        /// renders, which the diff relies on. The loading branch (4) and the content branch (5
        /// onwards) use different numbers, so switching between them is treated as a replacement.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "extend-inner");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "container");
            // Exactly one of the two branches renders, and both sit inside the same two wrapper
            // divs that are closed at the end.
            if (isLoading)
            {
                builder.OpenComponent<Shared.Component.Loading>(4);
                builder.CloseComponent();
            }
            else
            {
                builder.OpenElement(5, "div");
                builder.AddAttribute(6, "class", "extend-wrapper mt-3 vstack gap-3");
                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "class", "extend-list bg-white");

                BuildCompanyItem(builder, 9);
                // Every branch item is opened at sequence 10, so when the list changes between
                // renders the diff pairs items by their position. An empty TruSo produces no
                // branch blocks, and working hours follow the company block directly.
                foreach (TruSoModel c in d.TruSo)
                {
                    BuildBranchItem(builder, 10, c);
                }
                BuildWorkingHoursItem(builder, 11);
                BuildSocialItem(builder, 12);

                // These two closes match the extend-list and extend-wrapper divs opened in this
                // branch.
                builder.CloseElement();
                builder.CloseElement();
            }
            // These final closes match the container and extend-inner divs, so the opens and
            // closes stay balanced in both branches.
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// OpenRegion lets this helper number its frames from 0 whatever sequence the caller
        /// passes. For example, when it is called with 9, its icon rows at 13, 14 and 15 each open
        /// a nested region that again counts 0 to 3.
        /// </summary>
        private void BuildCompanyItem(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "extend-list_item");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "vstack gap-15px");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "hstack gap-3 text-uppercase primary-color heading-4");
            // The logo goes in as raw markup, while TenCongTy goes through AddContent, which
            // HTML-encodes the text.
            builder.AddMarkupContent(6, LogoIcon);
            builder.AddContent(7, d.TenCongTy);
            builder.CloseElement();

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "text-black heading-4 fw-bold");
            builder.AddContent(10, d.GhiChu);
            builder.CloseElement();

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "vstack gap-2");
            // The three rows always render in this order: tax code, address, phone. The values are
            // passed as object, and AddContent writes their text form.
            BuildIconRow(builder, 13, TaxCodeIcon, d.MaSoThue);
            BuildIconRow(builder, 14, AddressIcon, d.DiaChi);
            BuildIconRow(builder, 15, PhoneIcon, d.SoDienThoai);
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Same shape as the company block but without the logo and note. Only the name, DiaChi and
        /// SoDienThoai of c are read.
        /// </summary>
        private void BuildBranchItem(RenderTreeBuilder builder, int sequence, TruSoModel c)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "extend-list_item");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "vstack gap-15px");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "hstack gap-3 text-uppercase primary-color heading-4");
            builder.AddContent(6, c.TenTruSo);
            builder.CloseElement();

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "vstack gap-2");
            BuildIconRow(builder, 9, BranchAddressIcon, c.DiaChi);
            BuildIconRow(builder, 10, BranchPhoneIcon, c.SoDienThoai);
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void BuildWorkingHoursItem(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "extend-list_item");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "vstack gap-15px");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "text-black fw-normal heading-4");
            // The label is fixed markup with a trailing space, which separates it from the encoded
            // GioLamViec text that follows.
            builder.AddMarkupContent(6, "<b>Thời gian làm việc:</b> ");
            builder.AddContent(7, d.GioLamViec);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void BuildSocialItem(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "extend-list_item");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "vstack gap-2");
            // The heading is a fixed markup string; only the four link targets below come from d.
            builder.AddMarkupContent(4, "<div class=\"text-black fw-normal heading-4\">DravoDor có mặt trên</div>");

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "hstack align-items-center gap-3");
            // Each link is rendered even when its URL is empty, so the row shows four icons in
            // this fixed order.
            BuildSocialLink(builder, 7, d.Facebook, "/theme/assets/images/icon/icon-facebook.png");
            BuildSocialLink(builder, 8, d.Instagram, "/theme/assets/images/icon/icon-instagram.png");
            BuildSocialLink(builder, 9, d.TikTok, "/theme/assets/images/icon/icon-tiktok.png");
            BuildSocialLink(builder, 10, d.Youtube, "/theme/assets/images/icon/icon-youtube.png");
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Shared by the company and branch blocks. icon is emitted as raw HTML, while text is
        /// HTML-encoded by AddContent. The region keeps the numbers 0 to 3 independent of the
        /// caller's sequence.
        /// </summary>
        private static void BuildIconRow(RenderTreeBuilder builder, int sequence, string icon, object text)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", RowClass);
            builder.AddMarkupContent(2, icon);
            builder.AddContent(3, text);
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// The region gives each anchor its own numbering, so four calls at sequences 7 to 10
        /// produce four separate sibling anchors with identical inner numbers.
        /// </summary>
        private static void BuildSocialLink(RenderTreeBuilder builder, int sequence, string url, string iconPath)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "a");
            // A null or empty url becomes the no-op target javascript:;, so the icon still shows
            // but clicking it does not navigate. A non-empty url is used exactly as stored in the
            // model.
            builder.AddAttribute(1, "href", string.IsNullOrEmpty(url) ? "javascript:;" : url);
            builder.AddAttribute(2, "class", "hstack align-items-center");
            // iconPath is concatenated into the markup string without encoding; every caller in
            // this file passes a constant image path.
            builder.AddMarkupContent(3, "<img src=\"" + iconPath + "\" width=\"24\" height=\"24\">");
            builder.CloseElement();
            builder.CloseRegion();
        }
        #endregion
    }
}

/*
 * Renders three hidden Bootstrap modal dialogs (success, warning and fail) that differ only in
 * their id and inline SVG icon, and all show the same Content text. BuildRenderTree calls
 * BuildModal once for each variant and wraps each call in its own render-tree region. BuildModal
 * writes the nested markup straight into the builder. The component keeps no state beyond the
 * Content parameter, so every modal re-renders with the new text whenever the parent changes it.
 * The component itself never opens any of the dialogs.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace GartaFen.Shared.Component
{
    public class PopupNotification : ComponentBase
    {
        /// <summary>
        /// Inline SVG markup inserted raw through AddMarkupContent, so it must stay well-formed
        /// HTML, and its trailing whitespace becomes part of the emitted markup.
        /// </summary>
        private const string SuccessIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M39.247 8.82031H18.7537C12.7845 8.82031 7.95117 13.6778 7.95117 19.6228V42.3636C7.95117 48.3086 12.8087 53.1661 18.7537 53.1661H39.2228C45.192 53.1661 50.0253 48.3086 50.0253 42.3636V19.6228C50.0495 13.6536 45.192 8.82031 39.247 8.82031Z\" fill=\"#1A8917\"></path>\r\n                        <path d=\"M34.6797 4.83398H23.3214C20.8081 4.83398 18.7539 6.86398 18.7539 9.37732V11.649C18.7539 14.1623 20.7839 16.1923 23.2972 16.1923H34.6797C37.1931 16.1923 39.2231 14.1623 39.2231 11.649V9.37732C39.2472 6.86398 37.1931 4.83398 34.6797 4.83398Z\" fill=\"#1A8917\"></path>\r\n                        <path d=\"M26.1248 40.9634C25.6657 40.9634 25.2065 40.7942 24.844 40.4317L21.219 36.8067C20.5182 36.1059 20.5182 34.9459 21.219 34.245C21.9198 33.5442 23.0798 33.5442 23.7807 34.245L26.1248 36.5892L34.5107 28.2034C35.2115 27.5025 36.3715 27.5025 37.0723 28.2034C37.7732 28.9042 37.7732 30.0642 37.0723 30.765L27.4057 40.4317C27.0673 40.7942 26.584 40.9634 26.1248 40.9634Z\" fill=\"#1A8917\"></path></svg>\r\n                    ";

        private const string WarningIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M28.9999 53.1663C42.3468 53.1663 53.1666 42.3466 53.1666 28.9997C53.1666 15.6528 42.3468 4.83301 28.9999 4.83301C15.653 4.83301 4.83325 15.6528 4.83325 28.9997C4.83325 42.3466 15.653 53.1663 28.9999 53.1663Z\" fill=\"#E9750E\"></path>\r\n                        <path d=\"M29 33.2288C29.9908 33.2288 30.8125 32.4072 30.8125 31.4163V19.333C30.8125 18.3422 29.9908 17.5205 29 17.5205C28.0092 17.5205 27.1875 18.3422 27.1875 19.333V31.4163C27.1875 32.4072 28.0092 33.2288 29 33.2288Z\" fill=\"#E9750E\"></path>\r\n                        <path d=\"M31.2233 37.748C31.1024 37.458 30.9333 37.1921 30.7158 36.9505C30.4741 36.733 30.2083 36.5638 29.9183 36.443C29.3383 36.2013 28.6616 36.2013 28.0816 36.443C27.7916 36.5638 27.5258 36.733 27.2841 36.9505C27.0666 37.1921 26.8974 37.458 26.7766 37.748C26.6558 38.038 26.5833 38.3521 26.5833 38.6663C26.5833 38.9805 26.6558 39.2946 26.7766 39.5846C26.8974 39.8988 27.0666 40.1405 27.2841 40.3821C27.5258 40.5996 27.7916 40.7688 28.0816 40.8896C28.3716 41.0105 28.6858 41.083 28.9999 41.083C29.3141 41.083 29.6283 41.0105 29.9183 40.8896C30.2083 40.7688 30.4741 40.5996 30.7158 40.3821C30.9333 40.1405 31.1024 39.8988 31.2233 39.5846C31.3441 39.2946 31.4166 38.9805 31.4166 38.6663C31.4166 38.3521 31.3441 38.038 31.2233 37.748Z\" fill=\"#E9750E\"></path></svg>\r\n                    ";

        private const string FailIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M39.2466 8.8208H18.7533C12.7841 8.8208 7.95081 13.6783 7.95081 19.6233V42.3641C7.95081 48.3091 12.8083 53.1666 18.7533 53.1666H39.2225C45.1916 53.1666 50.025 48.3091 50.025 42.3641V19.6233C50.0491 13.6541 45.1916 8.8208 39.2466 8.8208Z\" fill=\"#FF4545\"></path>\r\n                        <path d=\"M34.6791 4.8335H23.3208C20.8075 4.8335 18.7533 6.8635 18.7533 9.37683V11.6485C18.7533 14.1618 20.7833 16.1918 23.2966 16.1918H34.6791C37.1925 16.1918 39.2225 14.1618 39.2225 11.6485V9.37683C39.2466 6.8635 37.1925 4.8335 34.6791 4.8335Z\" fill=\"#FF4545\"></path>\r\n                        <path d=\"M35.1142 37.7485L31.61 34.2443L34.9934 30.861C35.6942 30.1601 35.6942 29.0001 34.9934 28.2993C34.2925 27.5985 33.1325 27.5985 32.4317 28.2993L29.0484 31.6826L25.5442 28.1785C24.8434 27.4776 23.6834 27.4776 22.9825 28.1785C22.2817 28.8793 22.2817 30.0393 22.9825 30.7401L26.4867 34.2443L22.8859 37.8451C22.185 38.546 22.185 39.706 22.8859 40.4068C23.2484 40.7693 23.7075 40.9385 24.1667 40.9385C24.6259 40.9385 25.085 40.7693 25.4475 40.4068L29.0484 36.806L32.5525 40.3101C32.915 40.6726 33.3742 40.8418 33.8334 40.8418C34.2925 40.8418 34.7517 40.6726 35.1142 40.3101C35.815 39.6093 35.815 38.4735 35.1142 37.7485Z\" fill=\"#FF4545\"></path></svg>\r\n                    ";

        /// <summary>
        /// Shared footer for all three modals; its button carries data-bs-dismiss="modal", which
        /// lets Bootstrap close whichever modal contains it without any C# handler.
        /// </summary>
        private const string CloseButton = "<div class=\"text-center hstack gap-2 w-100\"><button data-bs-dismiss=\"modal\" type=\"button\" class=\"button-theme button-outline_green flex-fill w-50\">\r\n                            Đóng\r\n                        </button></div>";

        /// <summary>
        /// Message text shown in the heading of every modal; it goes in through AddContent, so it
        /// is encoded as text rather than parsed as HTML.
        /// </summary>
        [Parameter]
        public string Content { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Each region starts its own sequence-number scope, which is what lets BuildModal
            // reuse numbers 0 to 18 on every call; without the regions the three modals would
            // share sequence numbers and Blazor's diff could match frames from different modals.
            builder.OpenRegion(0);
            BuildModal(builder, "modal-success", SuccessIcon);
            builder.CloseRegion();
            // Whitespace between modals, numbered 1 and 3 in the outer scope, where only the
            // region starts and these separators live, so they never collide with region-local
            // numbers.
            builder.AddMarkupContent(1, "\r\n\r\n");
            builder.OpenRegion(2);
            BuildModal(builder, "modal-warning", WarningIcon);
            builder.CloseRegion();
            builder.AddMarkupContent(3, "\r\n\r\n");
            builder.OpenRegion(4);
            BuildModal(builder, "modal-fail", FailIcon);
            builder.CloseRegion();
        }

        /// <summary>
        /// Emits one complete modal: the id tells the three instances apart, and the icon is placed
        /// above the message inside a vertical stack.
        /// </summary>
        private void BuildModal(RenderTreeBuilder builder, string id, string icon)
        {
            // Sequence numbers here must stay constant literals in source order, because computing
            // them at run time would defeat the diffing that relies on them.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal modal-bottom fade modal-notification");
            builder.AddAttribute(2, "id", id);
            // A static backdrop and disabled keyboard mean neither a click outside the dialog nor
            // the Escape key dismisses it, which leaves the close button as the only way out.
            builder.AddAttribute(3, "data-bs-backdrop", "static");
            builder.AddAttribute(4, "data-bs-keyboard", "false");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "modal-dialog modal-dialog-centered");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "modal-content border-0");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "modal-body bg-white");
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "vstack align-items-center justify-content-center gap-15px");
            builder.AddMarkupContent(13, icon);
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "heading-3 text-black text-center");
            // The same Content is used in all three variants, so a change to the parameter updates
            // the text in every modal at once.
            builder.AddContent(16, Content);
            // Closes the heading div; the five closes that follow unwind the stack, modal-body,
            // modal-content, modal-dialog and outer modal divs in reverse order of opening, and
            // dropping one would leave the builder unbalanced and make rendering fail.
            builder.CloseElement();
            builder.AddMarkupContent(17, "\r\n                    ");
            builder.AddMarkupContent(18, CloseButton);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}

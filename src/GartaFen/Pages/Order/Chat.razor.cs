/*
 * Renders a full-screen chat for a single order and lets the user send text notes or photo notes
 * to it. Route segments are parsed after the first render into an order ID and order type.
 * Get_Note then loads the note list through IServices and keeps only chat entries. The footer
 * edits one draft note: quick-reply buttons and the textarea fill its Content, DisplayAction
 * captures or picks a photo, and UploadFileAsync posts it and stores the returned path in
 * FilePhoto. Add_Note attaches the order ID to the draft, inserts it, clears the draft and reloads
 * the list.
 */
using GartaFen.Const;
using GartaFen.Const.Enum;
using GartaFen.Data;
using GartaFen.Data.Model.Response;
using GartaFen.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using System.Net.Http.Headers;
using System.Net.Http;

namespace GartaFen.Pages.Order
{
    /// <summary>
    /// The route has three optional string segments. For example, "/chat/15/1/abc" gives id "15",
    /// od "1" and elvinex "abc", and a shorter path leaves the later ones null.
    /// </summary>
    [Layout(typeof(Shared.LayoutNonHeadNonFooter))]
    [Route("/chat/{id?}/{od?}/{elvinex?}")]
    public class Chat : ComponentBase
    {
        #region PARAMETER
        /// <summary>
        /// Raw order ID from the route. It is used as a string in the back link and in the list
        /// request, and as a number through OrderID.
        /// </summary>
        [Parameter] public string? id { get; set; }
        /// <summary>
        /// Raw order-type segment. It is passed unchanged to Get_List_Note and is also cast to
        /// OrderEnum.
        /// </summary>
        [Parameter] public string? od { get; set; }
        /// <summary>
        /// Shown as the header text beside the back icon. It is added with AddContent, so it is
        /// encoded as text and never parsed as markup.
        /// </summary>
        [Parameter] public string? elvinex { get; set; }
        /// <summary>
        /// Numeric form of id, set only on first render. Add_Note writes it into the draft's
        /// OrderID or OrderTTHID.
        /// </summary>
        private int OrderID { get; set; }
        /// <summary>
        /// Decides the back-link target in the header and which ID field Add_Note fills. Until the
        /// first render completes it holds the enum's default value.
        /// </summary>
        private OrderEnum OrderType { get; set; }
        #endregion

        #region INJECT
        [Inject] IServices api { get; set; }
        #endregion

        #region RENDER
        /// <summary>
        /// Overrides the stretched-link pseudo-element position so that photo links stay inside
        /// their bubble and do not cover the page.
        /// </summary>
        private const string StyleMarkup = "<style>\r\n    .stretched-link::after {\r\n        position: initial;\r\n    }\r\n</style>\r\n\r\n";
        private const string BackIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M15.7071 5.29289C16.0976 5.68342 16.0976 6.31658 15.7071 6.70711L10.4142 12L15.7071 17.2929C16.0976 17.6834 16.0976 18.3166 15.7071 18.7071C15.3166 19.0976 14.6834 19.0976 14.2929 18.7071L8.29289 12.7071C7.90237 12.3166 7.90237 11.6834 8.29289 11.2929L14.2929 5.29289C14.6834 4.90237 15.3166 4.90237 15.7071 5.29289Z\" fill=\"#191E24\"></path></svg>\r\n                                ";
        private const string RemoveIcon = "<svg tabindex=\"-1\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"m19.5 4.5-15 15M4.5 4.5l15 15\"></path></svg>";
        private const string EmojiIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M2 12.96V15C2 20 4 22 9 22H15C20 22 22 20 22 15V9C22 4 20 2 15 2H9C4 2 2 4 2 9\" stroke=\"#6C6C6C\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                            <path d=\"M15.5 9.75C16.3284 9.75 17 9.07843 17 8.25C17 7.42157 16.3284 6.75 15.5 6.75C14.6716 6.75 14 7.42157 14 8.25C14 9.07843 14.6716 9.75 15.5 9.75Z\" stroke=\"#6C6C6C\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                            <path d=\"M8.5 9.75C9.32843 9.75 10 9.07843 10 8.25C10 7.42157 9.32843 6.75 8.5 6.75C7.67157 6.75 7 7.42157 7 8.25C7 9.07843 7.67157 9.75 8.5 9.75Z\" stroke=\"#6C6C6C\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                            <path d=\"M8.4 13.2998H15.6C16.1 13.2998 16.5 13.6998 16.5 14.1998C16.5 16.6898 14.49 18.6998 12 18.6998C9.51 18.6998 7.5 16.6898 7.5 14.1998C7.5 13.6998 7.9 13.2998 8.4 13.2998Z\" stroke=\"#6C6C6C\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>";
        private const string SendTextButton = "<button type=\"button\" class=\"position-absolute top-50 start-50 translate-middle transition-default button-reset chat-footer_form__button chat-footer_form__text\" id=\"buttonText\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"32\" height=\"32\" viewBox=\"0 0 32 32\" fill=\"none\"><path d=\"M21.52 3.94672L9.47999 7.94672C1.38666 10.6534 1.38666 15.0667 9.47999 17.7601L13.0533 18.9467L14.24 22.5201C16.9333 30.6134 21.36 30.6134 24.0533 22.5201L28.0667 10.4934C29.8533 5.09339 26.92 2.14672 21.52 3.94672ZM21.9467 11.1201L16.88 16.2134C16.68 16.4134 16.4267 16.5067 16.1733 16.5067C15.92 16.5067 15.6667 16.4134 15.4667 16.2134C15.08 15.8267 15.08 15.1867 15.4667 14.8001L20.5333 9.70672C20.92 9.32006 21.56 9.32006 21.9467 9.70672C22.3333 10.0934 22.3333 10.7334 21.9467 11.1201Z\" fill=\"#1A8917\"></path></svg></button>";
        /// <summary>
        /// Message time format: hours and minutes on a 24-hour clock, a bullet, then day, month and
        /// year separated by dots.
        /// </summary>
        private const string TimeFormat = "HH:mm • dd.MM.yyyy";
        /// <summary>
        /// Fallback avatar for received messages whose Photo is null or empty.
        /// </summary>
        private const string AdminAvatar = "/theme/assets/images/icon/admin.png";
        private const string QuickButtonClass = "button-reset text-nowrap button-hint";
        private const string PhotoLinkClass = "stretched-link ratio ratio-1x1";
        private const string PhotoStyle = "border-radius: 18px;";

        /// <summary>
        /// Each sequence number is a fixed literal tied to one source position, and the branches
        /// use numbers that do not overlap. Blazor's diff depends on this to match elements between
        /// renders. A new element needs a number that is unique and stays constant. Every
        /// OpenElement must be matched by a CloseElement, in order.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, StyleMarkup);
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "main main-spacing screen-chat min-vh-100 h-100 bg-white overflow-hidden vstack");

            // Header with the back link to the order
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "section-header bg-white position-fixed top-0 start-0 end-0 zi-10 w-100");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "header-inner");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "container");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "vstack");
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "header-inner_title pt-3 pb-2 heading-2 hstack gap-2");
            // The two branches differ only in the detail page they link back to. Both append the
            // raw id string, so a null id produces a link that ends in the bare prefix.
            if (OrderType == OrderEnum.DHH)
            {
                builder.OpenElement(13, "a");
                builder.AddAttribute(14, "href", "/chi-tiet-don-dhh/" + id);
                builder.AddAttribute(15, "class", "hstack align-items-center justify-content-center");
                builder.AddMarkupContent(16, BackIcon);
                builder.AddContent(17, elvinex);
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(18, "a");
                builder.AddAttribute(19, "href", "/chi-tiet-don-tth/" + id);
                builder.AddAttribute(20, "class", "hstack align-items-center justify-content-center");
                builder.AddMarkupContent(21, BackIcon);
                builder.AddContent(22, elvinex);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(23, "\r\n\r\n    ");

            // Message list
            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "chat-body vstack flex-fill overflow-hidden position-relative");
            builder.OpenElement(26, "div");
            builder.AddAttribute(27, "class", "chat-wrapper flex-fill py-3 vstack gap-15px");
            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "chat-inner d-flex flex-column gap-15px");
            // An empty list shows the NoData component. This includes the first render, before
            // OnAfterRenderAsync has loaded anything.
            if (notes.Count == 0)
            {
                builder.OpenComponent<NoData>(30);
                builder.CloseComponent();
            }
            else
            {
                // Messages render in the order Get_Note returned them. No sorting is done here.
                foreach (var c in notes)
                {
                    // Sent messages get only a text bubble, an optional photo and a time. Other
                    // messages also get an avatar, a sender name and a left-aligned time.
                    if (c.isSend)
                    {
                        builder.OpenElement(31, "div");
                        builder.AddAttribute(32, "class", "chat-item hstack align-items-start gap-10px");
                        builder.OpenElement(33, "div");
                        builder.AddAttribute(34, "class", "d-inline-flex flex-column gap-5px");
                        builder.OpenElement(35, "div");
                        builder.AddAttribute(36, "class", "chat-item_content");
                        builder.OpenElement(37, "div");
                        builder.AddAttribute(38, "class", "chat-item_content__text");
                        builder.AddContent(39, c.Content);
                        builder.CloseElement();
                        builder.CloseElement();
                        // The photo link uses the "file-dinh-kem" data-fancybox group, so every
                        // attached photo on the page opens in the same gallery.
                        if (!string.IsNullOrEmpty(c.FilePhoto))
                        {
                            builder.OpenElement(40, "a");
                            builder.AddAttribute(41, "href", c.FilePhoto);
                            builder.AddAttribute(42, "data-fancybox", "file-dinh-kem");
                            builder.AddAttribute(43, "class", PhotoLinkClass);
                            builder.OpenElement(44, "img");
                            builder.AddAttribute(45, "style", PhotoStyle);
                            builder.AddAttribute(46, "src", c.FilePhoto);
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                        builder.OpenElement(47, "div");
                        builder.AddAttribute(48, "class", "chat-item_time");
                        builder.AddContent(49, c.Date.ToString(TimeFormat));
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    else
                    {
                        builder.OpenElement(50, "div");
                        builder.AddAttribute(51, "class", "chat-item hstack align-items-start gap-10px chat-admin");
                        builder.OpenElement(52, "div");
                        builder.AddAttribute(53, "class", "chat-item_image flex-shrink-0");
                        builder.OpenElement(54, "img");
                        // A null or empty Photo falls back to AdminAvatar, so every received
                        // message shows an avatar.
                        builder.AddAttribute(55, "src", string.IsNullOrEmpty(c.Photo) ? AdminAvatar : c.Photo);
                        builder.AddAttribute(56, "width", "40px");
                        builder.AddAttribute(57, "height", "40px");
                        builder.AddAttribute(58, "class", "mw-100");
                        builder.AddAttribute(59, "style", "border-radius: 50%; object-fit: cover;");
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.AddMarkupContent(60, "\r\n                                    ");
                        builder.OpenElement(61, "div");
                        builder.AddAttribute(62, "class", "d-inline-flex flex-column gap-5px");
                        builder.OpenElement(63, "div");
                        builder.AddAttribute(64, "class", "chat-item_content vstack");
                        builder.OpenElement(65, "div");
                        builder.AddAttribute(66, "class", "chat-item_content__name");
                        builder.AddContent(67, c.FullName);
                        builder.CloseElement();
                        builder.AddMarkupContent(68, "\r\n                                            ");
                        builder.OpenElement(69, "div");
                        builder.AddAttribute(70, "class", "chat-item_content__text");
                        builder.AddContent(71, c.Content);
                        builder.CloseElement();
                        builder.CloseElement();
                        if (!string.IsNullOrEmpty(c.FilePhoto))
                        {
                            builder.OpenElement(72, "a");
                            builder.AddAttribute(73, "href", c.FilePhoto);
                            builder.AddAttribute(74, "data-fancybox", "file-dinh-kem");
                            builder.AddAttribute(75, "class", PhotoLinkClass);
                            builder.OpenElement(76, "img");
                            builder.AddAttribute(77, "style", PhotoStyle);
                            builder.AddAttribute(78, "src", c.FilePhoto);
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                        builder.OpenElement(79, "div");
                        builder.AddAttribute(80, "class", "chat-item_time");
                        builder.AddAttribute(81, "style", "text-align:left;");
                        builder.AddContent(82, c.Date.ToString(TimeFormat));
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                }
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(83, "\r\n    ");

            // Footer: quick replies or attached photo, then the input form
            builder.OpenElement(84, "div");
            builder.AddAttribute(85, "class", "chat-footer mt-auto py-3");
            builder.OpenElement(86, "div");
            builder.AddAttribute(87, "class", "container");
            builder.OpenElement(88, "div");
            builder.AddAttribute(89, "class", "chat-footer_hint hstack gap-15px");
            // The footer shows either the quick replies or the attached-photo preview, never both.
            // Once UploadFileAsync sets FilePhoto the quick replies are hidden until RemoveIMG or
            // a successful send clears it.
            if (string.IsNullOrEmpty(note.FilePhoto))
            {
                builder.OpenElement(90, "button");
                builder.AddAttribute(91, "type", "button");
                // Each lambda passes a constant that Quick maps to its fixed reply text. A
                // button's label and Quick's text must be changed together.
                builder.AddAttribute(92, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Quick(1)));
                builder.AddAttribute(93, "class", QuickButtonClass);
                builder.AddMarkupContent(94, "\r\n                        Cảm ơn bạn nhé.\r\n                    ");
                builder.CloseElement();
                builder.AddMarkupContent(95, "\r\n                    ");
                builder.OpenElement(96, "button");
                builder.AddAttribute(97, "type", "button");
                builder.AddAttribute(98, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Quick(2)));
                builder.AddAttribute(99, "class", QuickButtonClass);
                builder.AddMarkupContent(100, "\r\n                        Tôi cần hỗ trợ gấp.\r\n                    ");
                builder.CloseElement();
                builder.AddMarkupContent(101, "\r\n                    ");
                builder.OpenElement(102, "button");
                builder.AddAttribute(103, "type", "button");
                builder.AddAttribute(104, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Quick(3)));
                builder.AddAttribute(105, "class", QuickButtonClass);
                builder.AddMarkupContent(106, "\r\n                        Thời gian giao hàng là bao lâu?\r\n                    ");
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(107, "div");
                builder.AddAttribute(108, "class", "support-inner user-form user-form_edit form-edit_user vstack bg-white");
                builder.OpenElement(109, "div");
                builder.AddAttribute(110, "class", "order-box rounded-0");
                builder.OpenElement(111, "div");
                builder.AddAttribute(112, "class", "vstack gap-10px");
                builder.OpenElement(113, "div");
                builder.AddAttribute(114, "class", "row g-2");
                builder.OpenElement(115, "div");
                builder.AddAttribute(116, "class", "col-3");
                builder.OpenElement(117, "div");
                builder.AddAttribute(118, "class", "order-item vstack gap-1 position-relative overflow-hidden");
                builder.OpenElement(119, "a");
                builder.AddAttribute(120, "href", note.FilePhoto);
                builder.AddAttribute(121, "data-fancybox", "file-dinh-kem");
                builder.AddAttribute(122, "class", PhotoLinkClass);
                builder.OpenElement(123, "img");
                builder.AddAttribute(124, "style", PhotoStyle);
                builder.AddAttribute(125, "src", note.FilePhoto);
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(126, "\r\n                                            ");
                builder.OpenElement(127, "div");
                builder.AddAttribute(128, "class", "heading-4 text-center primary-color");
                builder.AddAttribute(129, "style", "margin:0 auto; position: absolute; bottom: 0px; right: 0px;");
                builder.OpenElement(130, "button");
                // Clearing FilePhoto here swaps the footer back to the quick replies on the next
                // render. The uploaded file itself is not touched.
                builder.AddAttribute(131, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, RemoveIMG));
                builder.AddAttribute(132, "type", "button");
                builder.AddAttribute(133, "style", "border-radius: 50%; border: 1px solid red;");
                builder.AddAttribute(134, "class", "f-button");
                builder.AddMarkupContent(135, RemoveIcon);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(136, "\r\n            ");
            builder.OpenElement(137, "div");
            builder.AddAttribute(138, "class", "chat-footer_form hstack align-items-center gap-2");
            builder.OpenElement(139, "div");
            builder.AddAttribute(140, "class", "position-relative hstack align-items-center w-100");
            builder.OpenElement(141, "textarea");
            builder.AddAttribute(142, "class", "chat-footer_form__input");
            builder.AddAttribute(143, "id", "handleCalcHeightTextarea");
            builder.AddAttribute(144, "placeholder", "Nhập nội dung");
            // These three calls form the standard two-way binding. The textarea shows
            // note.Content, and the browser's change event, fired on blur rather than on each
            // keystroke, writes the new value back. SetUpdatesAttributeName lets Blazor know the
            // element updates "value" itself.
            builder.AddAttribute(145, "value", BindConverter.FormatValue(note.Content));
            builder.AddAttribute(146, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => note.Content = value, note.Content));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.AddMarkupContent(147, "\r\n                    ");
            builder.OpenElement(148, "button");
            // Opens the native photo action sheet. It is the only control in the form that
            // attaches an image.
            builder.AddAttribute(149, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, DisplayAction));
            builder.AddAttribute(150, "type", "button");
            builder.AddAttribute(151, "class", "button-reset chat-footer_form__icon");
            builder.AddMarkupContent(152, EmojiIcon);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(153, "\r\n                ");
            builder.OpenElement(154, "div");
            builder.AddAttribute(155, "class", "chat-footer_form__buttons d-flex align-items-center justify-content-center position-relative flex-shrink-0");
            builder.OpenElement(156, "button");
            builder.AddAttribute(157, "type", "button");
            // This image button is the control wired to Add_Note, so a tap here sends the draft.
            builder.AddAttribute(158, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Add_Note));
            builder.AddAttribute(159, "class", "position-absolute is-show top-50 start-50 translate-middle transition-default button-reset chat-footer_form__button chat-footer_form__image");
            builder.AddAttribute(160, "id", "buttonImage");
            builder.AddMarkupContent(161, "<img src=\"/theme/assets/images/send-chat.png\" width=\"32\">");
            builder.CloseElement();
            builder.AddMarkupContent(162, "\r\n                    ");
            // Inserted as raw markup, so this button gets no event handler from the component.
            builder.AddMarkupContent(163, SendTextButton);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
        #endregion

        #region LIFECYCLE
        /// <summary>
        /// Parsing and loading run after the first render, not in OnInitialized. The page therefore
        /// appears once with the empty list and the default OrderType, then re-renders with data.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // OrderID and OrderType come from the route strings here and nowhere else, so a
                // change of route parameters on the same component instance does not update them.
                OrderID = id.ToInt();
                OrderType = (OrderEnum)od.ToInt();
                await Get_Note();
                isLoading = false;
                // StateHasChanged is needed because OnAfterRenderAsync does not trigger a render
                // on its own after it finishes.
                StateHasChanged();
            }
        }
        #endregion

        #region OTHER
        /// <summary>
        /// The draft being composed, shared by the textarea binding, Quick, RemoveIMG,
        /// UploadFileAsync and Add_Note. A successful send replaces it with a new instance, which
        /// clears the input.
        /// </summary>
        OrderDHHChatModel note = new OrderDHHChatModel();
        /// <summary>
        /// The messages currently displayed. Get_Note replaces the whole list instead of appending
        /// to it.
        /// </summary>
        List<OrderDHHChatModel> notes = new List<OrderDHHChatModel>();
        /// <summary>
        /// Starts true, is cleared after the first load, and is set true again for the length of
        /// Add_Note.
        /// </summary>
        bool isLoading = true;
        /// <summary>
        /// Requests notes with the raw route strings and the fixed "1", then keeps only entries
        /// flagged IsChat, so any other note types the service returns do not appear in the chat.
        /// </summary>
        public async Task Get_Note()
        {
            var temp = await api.Get_List_Note(id, "1", od);
            notes = temp.Where(n => n.IsChat).ToList();
        }
        /// <summary>
        /// Runs as a Blazor event callback, so the component re-renders on its own after the
        /// returned task completes. That re-render shows the reloaded list and the cleared draft.
        /// </summary>
        async Task Add_Note()
        {
            isLoading = true;
            // Only one of OrderID and OrderTTHID is set, chosen by OrderType. The other keeps
            // whatever value the draft already had.
            if (OrderType == OrderEnum.DHH)
            {
                note.OrderID = OrderID;
            }
            else
            {
                note.OrderTTHID = OrderID;
            }
            // Every note sent from this page is marked with TypeNote 1, the same value Get_Note
            // passes when it reads the list.
            note.TypeNote = 1;
            // A draft with neither a photo nor text is not sent. A photo with no text, or text
            // with no photo, is enough.
            if (!string.IsNullOrEmpty(note.FilePhoto) || !string.IsNullOrEmpty(note.Content))
            {
                // If the insert returns false, the draft keeps its text and photo so the user can
                // try again. Nothing is shown to report the failure.
                var result = await api.Insert_Note(note);
                if (result)
                {
                    // The draft is replaced before the reload. The input and photo preview clear
                    // even if the reload takes time.
                    note = new OrderDHHChatModel();
                    await Get_Note();
                }
            }
            isLoading = false;
        }
        /// <summary>
        /// Removes only the reference held in the draft. The preview disappears and the quick
        /// replies come back.
        /// </summary>
        private void RemoveIMG()
        {
            note.FilePhoto = "";
        }
        /// <summary>
        /// Only values 1 to 3 change the draft; any other value leaves Content as it was. Each
        /// reply overwrites whatever was typed before.
        /// </summary>
        private void Quick(int t)
        {
            if (t == 1)
            {
                note.Content = "Cảm ơn bạn nhé.";
            }
            if (t == 2)
            {
                note.Content = "Tôi cần hỗ trợ gấp.";
            }
            if (t == 3)
            {
                note.Content = "Thời gian giao hàng là bao lâu?";
            }
            StateHasChanged();
        }
        /// <summary>
        /// The returned action is the text of the tapped button, so the comparisons below must use
        /// exactly the same strings as the DisplayActionSheet call. Tapping "OK" or dismissing the
        /// sheet matches neither branch, and nothing happens.
        /// </summary>
        private async Task DisplayAction()
        {
            // Needs the MAUI application's main page. The sheet is shown natively, outside the
            // Blazor web view.
            var action = await Application.Current.MainPage.DisplayActionSheet("Hình Ảnh", "OK", null, "Chụp hình", "Chọn hình");
            // Any exception thrown while capturing, picking or reading the photo is caught here
            // and discarded, so the draft stays as it was.
            try
            {
                if (action == "Chụp hình")
                {
                    // On a device without capture support, the camera choice does nothing and
                    // shows no message.
                    if (MediaPicker.Default.IsCaptureSupported)
                    {
                        FileResult? photo = await MediaPicker.Default.CapturePhotoAsync();
                        if (photo != null)
                        {
                            var targetFile = Path.Combine(FileSystem.CacheDirectory, photo.FileName);
                            byte[] imageBinary;
                            using Stream sourceStream = await photo.OpenReadAsync();
                            using (var ms = new MemoryStream())
                            {
                                // The whole image is copied into memory, so the byte array holds
                                // the complete file before it is uploaded.
                                sourceStream.CopyTo(ms);
                                imageBinary = ms.ToArray();
                            }
                            fileName = photo.FileName;
                            // A new stream over the copied bytes is stored for UploadFileAsync.
                            // That method reads fileStream and fileName from these fields rather
                            // than taking parameters.
                            fileStream = new MemoryStream(imageBinary);
                            _imageBase64Data = Convert.ToBase64String(imageBinary);
                            // _view holds the image as a data URL built from the base64 text.
                            _view = string.Format("data:image/png;base64,{0}", _imageBase64Data);
                            // The upload is started but not awaited, so the StateHasChanged on the
                            // next line runs before the upload finishes. The preview appears only
                            // once UploadFileAsync sets FilePhoto and re-renders.
                            UploadFileAsync();
                            StateHasChanged();
                        }
                    }
                }
                else if (action == "Chọn hình")
                {
                    // The pick branch does the same work as the capture branch. Any change to one
                    // should be made to the other as well.
                    FileResult? photo = await MediaPicker.Default.PickPhotoAsync();
                    if (photo != null)
                    {
                        var targetFile = Path.Combine(FileSystem.CacheDirectory, photo.FileName);
                        byte[] imageBinary;
                        using Stream sourceStream = await photo.OpenReadAsync();
                        using (var ms = new MemoryStream())
                        {
                            sourceStream.CopyTo(ms);
                            imageBinary = ms.ToArray();
                        }
                        fileName = photo.FileName;
                        fileStream = new MemoryStream(imageBinary);
                        _imageBase64Data = Convert.ToBase64String(imageBinary);
                        _view = string.Format("data:image/png;base64,{0}", _imageBase64Data);
                        UploadFileAsync();
                        StateHasChanged();
                    }
                }
            }
            catch
            {

            }


        }
        /// <summary>
        /// Data URL of the last captured or picked image, built by DisplayAction.
        /// </summary>
        private string _view = string.Empty;
        /// <summary>
        /// Image bytes waiting to be uploaded. DisplayAction replaces it with each new photo, and
        /// UploadFileAsync reads it using its Length.
        /// </summary>
        private System.IO.Stream fileStream;
        private string fileName = string.Empty;
        private string _imageBase64Data;
        /// <summary>
        /// Posts the image in fileStream as a multipart part named "image" with fileName as its
        /// file name. On a success status, it reads the response body as a path and stores it,
        /// joined to the base address, in the draft's FilePhoto. On a non-success status FilePhoto
        /// is left unchanged and no message is shown.
        /// </summary>
        private async Task UploadFileAsync()
        {
            var content = new MultipartFormDataContent();
            // The whole body is marked as form-data. Each added part also carries its own
            // disposition that holds the part name and file name.
            content.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data");
            HttpClient client = new HttpClient();
            // The cast limits the buffer size argument to int; that argument sets the read buffer,
            // not how many bytes are sent.
            content.Add(new StreamContent(fileStream, (int)fileStream.Length), "image", fileName);
            client.BaseAddress = new Uri(Data.Model.SessionApp.BaseUrl);
            // The endpoint path is appended directly to the base address string, so the base URL
            // must end with a slash for the two to join correctly.
            var response = await client.PostAsync($"{client.BaseAddress}api/admin/outsite-saves", content);
            if (response.IsSuccessStatusCode)
            {
                var result = await response.Content.ReadAsStringAsync();
                // The response body is treated as a path relative to the base address. For
                // example, a body of "img/a.jpg" becomes the base address followed by "img/a.jpg".
                // That absolute value is what the preview, the photo link and the inserted note
                // use.
                note.FilePhoto = $"{client.BaseAddress}{result}";
                StateHasChanged();
            }
        }

        #endregion
    }
}

/*
 * Renders a Blazor page for building one or more pay-on-behalf payment requests, showing a running
 * yuan total, the applied rate and the converted amount, and submitting them. The list od is the
 * shared state: BuildRenderTree draws one card per entry, and the click and change handlers mutate
 * entries and then call ExchangeRate to recompute total, tigia and vnd. The first entry's
 * TypePayment drives which fields every card shows, and TypePayment, Add_OrderPayment and
 * SubmitOrder keep all entries on that type. OnAfterRenderAsync must run first: it imports the JS
 * module held in tt, loads the account and emails, and seeds the first entry. DisplayAction and
 * UploadFileAsync pick an image on the device, post it to the server and store the returned path
 * on one entry's QrCode.
 */
using GartaFen.Const;
using GartaFen.Const.Enum;
using GartaFen.Data;
using GartaFen.Data.Model.Response;
using EnumsNET;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.Globalization;
using System.Net.Http.Headers;

namespace GartaFen.Pages.OrderCreate
{
    /// <summary>
    /// The component is reachable at "/tao-don-tth" and is rendered inside the named shared layout
    /// instead of the default one.
    /// </summary>
    [Microsoft.AspNetCore.Components.Layout(typeof(Shared.LayoutNonHeadNonFooter))]
    [Microsoft.AspNetCore.Components.Route("/tao-don-tth")]
    public class TTH : ComponentBase
    {
        /// <summary>
        /// Set by SubmitOrder for the length of its call. While it is true, the render swaps the
        /// submit button for static spinner markup that has no click handler, so the request cannot
        /// be sent a second time before the first finishes.
        /// </summary>
        private bool button_loading = false;
        /// <summary>
        /// Every server call on this page goes through this service: loading the account, loading
        /// the payment email list, fetching the rate in ExchangeRate and sending the order in
        /// SubmitOrder.
        /// </summary>
        [Inject] private IServices api { get; set; } = default!;
        /// <summary>
        /// Used only on the first render, to import the two JavaScript modules stored in file and
        /// tt.
        /// </summary>
        [Inject] private IJSRuntime JS { get; set; }
        private Lazy<IJSObjectReference> file = new();
        /// <summary>
        /// After the first render this holds the imported "/dev.js" module, whose "openModal"
        /// function SubmitOrder calls with a modal id. Handlers that use tt.Value depend on
        /// OnAfterRenderAsync having replaced the placeholder set here.
        /// </summary>
        private Lazy<IJSObjectReference> tt = new();
        /// <summary>
        /// The one message string shared by the success modal heading and the PopupNotification
        /// component. SubmitOrder sets it before each openModal call, so whichever modal opens
        /// shows the latest text.
        /// </summary>
        private string Content { get; set; } = "";
        [Inject] private NavigationManager NavigationManager { get; set; } = default!;

        /// <summary>
        /// Account loaded on the first render. Its AmountLeftWallet is compared with vnd twice: in
        /// the render, to choose which footer button appears, and again in SubmitOrder before
        /// sending.
        /// </summary>
        UserModel aclog = new UserModel();
        /// <summary>
        /// The payment requests being edited, one card each. The list starts empty so the page
        /// shows a loader until OnAfterRenderAsync adds the first entry. od[0] is special: its
        /// TypePayment decides which detail fields appear on every card and is passed to the rate
        /// call, and it never gets a delete button.
        /// </summary>
        List<OrderPaymentModel> od = new List<OrderPaymentModel>();
        /// <summary>
        /// The choices for the email dropdown on UyQuyen cards. An entry's Email field stores the
        /// chosen item's ID as a string, and the render looks the address up here by that ID.
        /// </summary>
        List<EmailPaymentModel> emails = new List<EmailPaymentModel>();

        /// <summary>
        /// Hand-written render tree. Each sequence number is a fixed literal tied to its position
        /// in the code, and loops reuse the same numbers on every pass, which is how Blazor's diff
        /// matches old and new frames. Inserted elements need their own new constant numbers, not
        /// computed ones.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The page-local style adds top padding below the fixed header. It also squares off a
            // dropdown's lower corners while it carries the "is-show" class.
            builder.AddMarkupContent(0, "<style>\r\n    .main-spacing_tabs {\r\n        padding-top: 55px;\r\n    }\r\n\r\n    .template-select {\r\n        border-radius: 8px;\r\n    }\r\n\r\n        .template-select.is-show {\r\n            border-radius: 8px 8px 0 0;\r\n        }\r\n</style>\r\n\r\n");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "main main-spacing main-spacing_tabs screen-support_pay");
            // Fixed header. Its cancel button opens the "#modal-cancel" dialog purely through
            // Bootstrap data attributes, with no C# handler involved.
            builder.AddMarkupContent(3, "<div class=\"section-header bg-white position-fixed top-0 start-0 end-0 zi-10 w-100\"><div class=\"header-inner\"><div class=\"container\"><div class=\"vstack\"><div class=\"header-inner_title pt-3 pb-2 heading-2 hstack gap-2\">\r\n                        Tạo đơn thanh toán hộ\r\n                        <div class=\"header-inner_buttons ms-auto hstack align-items-center justify-content-end gap-2\"><button data-bs-toggle=\"modal\" data-bs-target=\"#modal-cancel\" type=\"button\" class=\"button-reset orange-color\">\r\n                                Hủy bỏ\r\n                            </button></div></div></div></div></div></div>\r\n    ");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "vstack pt-3");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "container");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "vstack gap-3");
            builder.AddMarkupContent(10, "<div class=\"gray-color fw-normal\">\r\n                    Lưu ý: <br>\r\n                    Yêu cầu không đúng thực tế sẽ bị huỷ và hoàn tiền.\r\n                    Gom nhiều thanh toán vào chung yêu cầu để hưởng tỉ giá tốt hơn\r\n                </div>");

            // od is empty only until OnAfterRenderAsync adds the first entry, so the loader
            // appears just on the first render and while the account and email calls are pending.
            if (od.Count == 0)
            {
                builder.OpenComponent<Shared.Component.Loading>(11);
                builder.CloseComponent();
            }
            else
            {
                // One-based position of the current card. Position 1 is the first entry, which
                // alone gets the editable type dropdown and no delete button.
                int index = 0;
                foreach (var item in od)
                {
                    index++;
                    builder.OpenElement(12, "div");
                    builder.AddAttribute(13, "class", "support-inner lookup-form user-form user-form_edit form-edit_user vstack gap-3 p-3 bg-white");
                    builder.OpenElement(14, "div");
                    builder.AddAttribute(15, "class", "lookup-form_item");
                    builder.OpenElement(16, "div");
                    builder.AddAttribute(17, "class", "hstack align-items-center gap-2");
                    builder.OpenElement(18, "div");
                    builder.AddAttribute(19, "class", "form-edit_user__item vstack gap-10px");

                    // The first card gets a custom dropdown. Every later card gets a disabled
                    // select showing the same type, so the type can be changed only here.
                    if (index == 1)
                    {
                        builder.OpenElement(20, "div");
                        // A click anywhere in the wrapper, including one bubbling up from an
                        // option button inside it, calls Show and flips item.Show. That flag adds
                        // "is-show" to the class list on the next line.
                        builder.AddAttribute(21, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Show(item)));
                        builder.AddAttribute(22, "class", "template-select position-relative w-100 bg-white " + (item.Show ? "is-show" : ""));
                        builder.OpenElement(23, "div");
                        builder.AddAttribute(24, "class", "template-select_call heading-4 fw-normal p-2 gap-2 hstack justify-content-between");
                        builder.OpenElement(25, "span");
                        // Shows the chosen type's Description attribute, read through EnumsNET, or
                        // the "choose a payment type" placeholder while TypePayment is null.
                        builder.AddContent(26, item.TypePayment.HasValue ? item.TypePayment.Value.AsString(EnumFormat.Description) : "Chọn loại thanh toán");
                        builder.CloseElement();
                        builder.AddMarkupContent(27, "\r\n                                                        ");
                        builder.AddMarkupContent(28, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M5.29289 8.29289C5.68342 7.90237 6.31658 7.90237 6.70711 8.29289L12 13.5858L17.2929 8.29289C17.6834 7.90237 18.3166 7.90237 18.7071 8.29289C19.0976 8.68342 19.0976 9.31658 18.7071 9.70711L12.7071 15.7071C12.3166 16.0976 11.6834 16.0976 11.2929 15.7071L5.29289 9.70711C4.90237 9.31658 4.90237 8.68342 5.29289 8.29289Z\" fill=\"#191E24\"></path></svg>");
                        builder.CloseElement();
                        builder.AddMarkupContent(29, "\r\n                                                    ");
                        builder.OpenElement(30, "div");
                        builder.AddAttribute(31, "class", "template-select_list template-select_dropdown hstack gap-2 flex-wrap");
                        builder.OpenElement(32, "button");
                        builder.AddAttribute(33, "type", "button");
                        // The placeholder option passes 0, which TypePayment treats as clearing
                        // the type on every entry. It is marked active while no type is chosen.
                        builder.AddAttribute(34, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => TypePayment(item, 0)));
                        builder.AddAttribute(35, "class", (!item.TypePayment.HasValue ? "is-active" : "") + " template-select_list--item template-select_dropdown--choose");
                        builder.AddMarkupContent(36, "\r\n                                                            Chọn loại thanh toán\r\n                                                        ");
                        builder.CloseElement();

                        // Lists every enum member except the one whose integer value is 0, so that
                        // value can never be picked. Each button passes its own member's integer
                        // to TypePayment, which casts it back.
                        foreach (var types in Enum.GetValues(typeof(ExchangeRateTypePaymentEnum)).Cast<ExchangeRateTypePaymentEnum>().Where(n => (int)n != 0).ToList())
                        {
                            builder.OpenElement(37, "button");
                            builder.AddAttribute(38, "type", "button");
                            // The lambda captures the foreach variable. Each pass of a C# foreach
                            // has its own copy, so every button keeps its own enum member rather
                            // than the last one in the loop.
                            builder.AddAttribute(39, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => TypePayment(item, (int)types)));
                            // A nullable enum compared with a member is true only when it has a
                            // value and that value matches, so nothing is marked active while
                            // TypePayment is null.
                            builder.AddAttribute(40, "class", (item.TypePayment == types ? "is-active" : "") + " template-select_list--item template-select_dropdown--choose");
                            builder.AddContent(41, types.AsString(EnumFormat.Description));
                            builder.CloseElement();
                        }

                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    else
                    {
                        // Later cards show the shared type read-only. The select is disabled, so
                        // the user cannot change it and the change binder below never receives
                        // input from it.
                        builder.OpenElement(42, "select");
                        builder.AddAttribute(43, "class", "form-select black-50-color");
                        builder.AddAttribute(44, "style", "height: 46px; font-weight: 700;");
                        builder.AddAttribute(45, "disabled");
                        // The current value is formatted through BindConverter, and each option's
                        // value attribute is rendered from the enum object, so the selected option
                        // is matched by the member's text.
                        builder.AddAttribute(46, "value", BindConverter.FormatValue(item.TypePayment));
                        builder.AddAttribute(47, "onchange", EventCallback.Factory.CreateBinder<ExchangeRateTypePaymentEnum?>(this, value => item.TypePayment = value, item.TypePayment));
                        builder.SetUpdatesAttributeName("value");

                        // The value 0 is skipped here for the same reason as in the first card's
                        // list: it is not offered as a type.
                        foreach (var v in Enum.GetValues(typeof(ExchangeRateTypePaymentEnum)).Cast<ExchangeRateTypePaymentEnum>().ToList())
                        {
                            if ((int)v != 0)
                            {
                                builder.OpenElement(48, "option");
                                builder.AddAttribute(49, "value", (object)v);
                                builder.AddContent(50, v.AsString(EnumFormat.Description));
                                builder.CloseElement();
                            }
                        }

                        builder.CloseElement();
                    }

                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();

                    // The check uses od[0] and not the current item, so every card reveals its
                    // fields together once the first card has a type. TypePayment writes the same
                    // type to all entries, so the two normally agree.
                    if (od[0].TypePayment.HasValue)
                    {
                        builder.OpenElement(51, "div");
                        builder.AddAttribute(52, "class", "lookup-form_item");
                        builder.OpenElement(53, "div");
                        builder.AddAttribute(54, "class", "hstack align-items-center gap-2");
                        builder.OpenElement(55, "div");
                        builder.AddAttribute(56, "class", "user-form_item form-edit_user__item vstack gap-10px");
                        // The amount input has an onchange handler but no value binding. The typed
                        // text stays in the DOM, and FilterChangedAsync copies the parsed number
                        // into the entry and recomputes the totals.
                        builder.OpenElement(57, "input");
                        builder.AddAttribute(58, "type", "number");
                        // The pattern asks mobile keyboards for digits. The step of 0.01 lets the
                        // browser accept amounts with two decimals, such as 12.50.
                        builder.AddAttribute(59, "pattern", "[0-9]*");
                        builder.AddAttribute(60, "step", "0.01");
                        builder.AddAttribute(61, "placeholder", "Nhập số tệ");
                        builder.AddAttribute(62, "class", "user-form_item__input form-edit_user__input");
                        builder.AddAttribute(63, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, args => FilterChangedAsync(args, item)));
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();

                        // The detail fields follow the type. UyQuyen gets a link and an email
                        // choice, AlipayVN and AlipayTQ get an account number and holder name, and
                        // ChuyenKhoan gets bank details and transfer content. Any other type gets
                        // only the note and image sections below.
                        if (item.TypePayment == ExchangeRateTypePaymentEnum.UyQuyen)
                        {
                            builder.OpenElement(64, "div");
                            builder.AddAttribute(65, "class", "lookup-form_item");
                            builder.OpenElement(66, "div");
                            builder.AddAttribute(67, "class", "hstack align-items-center gap-2");
                            builder.OpenElement(68, "div");
                            builder.AddAttribute(69, "class", "user-form_item form-edit_user__item vstack gap-10px");
                            // The icon button is emitted as static markup, so it carries no C#
                            // handler. The link input after it is bound to item.Link.
                            builder.AddMarkupContent(70, "<button type=\"submit\" class=\"user-form_item__append button-reset\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M2 5.22821C2 4.06466 2.94431 3.13639 4.10669 3.15489L6.61149 3.19469C6.61149 3.19469 7.081 2 8.69815 2C10.3152 2 10.6413 3.12141 10.6413 3.12141H13.3746C14.4095 3.12141 15.2552 3.9606 15.2636 4.99515L15.278 6.80954L16.6824 6.80018C16.9406 6.79842 17.3091 6.93398 17.5042 7.10184L20.6717 9.82694C20.8673 9.99538 21.026 10.3423 21.026 10.6005V20.5688C21.026 20.6303 21.0138 20.6912 20.9903 20.7479C20.9667 20.8047 20.9321 20.8562 20.8885 20.8996C20.845 20.9429 20.7933 20.9772 20.7364 21.0005C20.6795 21.0238 20.6186 21.0356 20.5571 21.0353L8.04778 20.9768C7.97105 20.9764 7.89515 20.9608 7.82445 20.931C7.75374 20.9012 7.68961 20.8577 7.63575 20.8031C7.58188 20.7484 7.53934 20.6837 7.51055 20.6125C7.48176 20.5414 7.4673 20.4653 7.468 20.3886L7.49691 17.1467L3.87245 17.1695C3.62701 17.1714 3.38362 17.1247 3.15633 17.0321C2.92905 16.9394 2.72238 16.8026 2.54828 16.6296C2.37417 16.4566 2.23607 16.2508 2.14196 16.0241C2.04786 15.7974 1.99961 15.5543 2 15.3089V5.22821ZM8.65192 4.94927C9.16908 4.94927 9.58838 4.58241 9.58838 4.12986C9.58838 3.67732 9.16908 3.31046 8.65192 3.31046C8.13476 3.31046 7.71545 3.67732 7.71545 4.12986C7.71545 4.58241 8.13476 4.94927 8.65192 4.94927ZM4.01386 5.28674L4.15351 14.9847C4.15398 15.0156 4.16053 15.046 4.17277 15.0743C4.18501 15.1026 4.20271 15.1282 4.22486 15.1496C4.247 15.1711 4.27316 15.188 4.30183 15.1993C4.33051 15.2106 4.36113 15.2162 4.39196 15.2157L7.19045 15.1808C7.25295 15.18 7.31265 15.1548 7.35677 15.1105C7.4009 15.0663 7.42595 15.0065 7.42656 14.944L7.45348 8.63646C7.45363 8.39171 7.50269 8.14946 7.59778 7.92393C7.69287 7.69841 7.83208 7.49417 8.00721 7.3232C8.18235 7.15223 8.38988 7.01798 8.61763 6.92835C8.84538 6.83871 9.08874 6.79549 9.33342 6.80123L13.0872 6.87615C13.1179 6.87676 13.1483 6.87126 13.1769 6.85998C13.2054 6.8487 13.2313 6.83186 13.2533 6.81044C13.2752 6.78902 13.2927 6.76346 13.3047 6.73523C13.3166 6.707 13.3228 6.67667 13.323 6.64602L13.337 5.29154C13.3373 5.22908 13.3132 5.16899 13.2697 5.12412C13.2263 5.07925 13.167 5.05317 13.1046 5.05146L10.694 4.99562C10.694 4.99562 10.1188 6.24427 8.65508 6.24427C7.19139 6.24427 6.64953 4.94482 6.64953 4.94482L4.2447 5.04315C4.18221 5.04602 4.12326 5.07298 4.08022 5.11838C4.03719 5.16377 4.0134 5.22407 4.01386 5.28663V5.28674ZM16.6176 9.19799C16.4216 9.02978 16.2731 9.10177 16.2859 9.36198L16.371 11.08C16.3839 11.3387 16.6035 11.5494 16.8625 11.5503L18.9014 11.5575C19.1599 11.5585 19.2112 11.4234 19.0147 11.2547L16.6176 9.19799ZM9.59762 8.79823L9.55946 19.1666L18.9683 19.2333V13.4313H15.2003C14.6832 13.4313 14.2617 13.0128 14.2591 12.494L14.2395 8.71594L9.59751 8.79835L9.59762 8.79823Z\" fill=\"#1A8917\"></path></svg></button>\r\n                                                    ");
                            builder.OpenElement(71, "input");
                            builder.AddAttribute(72, "type", "text");
                            builder.AddAttribute(73, "class", "user-form_item__input form-edit_user__input");
                            builder.AddAttribute(74, "placeholder", "Link thanh toán");
                            builder.AddAttribute(75, "value", BindConverter.FormatValue(item.Link));
                            // The string binder writes the input's text into item.Link on change.
                            // SetUpdatesAttributeName tells the renderer that this event updates
                            // the value attribute, so re-rendering does not overwrite what the
                            // user typed.
                            builder.AddAttribute(76, "onchange", EventCallback.Factory.CreateBinder(this, value => item.Link = value, item.Link));
                            builder.SetUpdatesAttributeName("value");
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.AddMarkupContent(77, "\r\n                                        ");
                            builder.OpenElement(78, "div");
                            builder.AddAttribute(79, "class", "lookup-form_item");
                            builder.OpenElement(80, "div");
                            builder.AddAttribute(81, "class", "hstack align-items-center gap-2");
                            builder.OpenElement(82, "div");
                            builder.AddAttribute(83, "class", "form-edit_user__item vstack gap-10px");
                            builder.OpenElement(84, "div");
                            // Same toggle pattern as the type dropdown: clicks on the wrapper,
                            // including ones bubbling up from mail buttons, call ShowMail, and the
                            // ShowEmail flag adds "is-show".
                            builder.AddAttribute(85, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ShowMail(item)));
                            builder.AddAttribute(86, "class", "template-select position-relative w-100 bg-white " + (item.ShowEmail ? "is-show" : ""));
                            builder.OpenElement(87, "div");
                            builder.AddAttribute(88, "class", "template-select_call heading-4 fw-normal p-2 gap-2 hstack justify-content-between");
                            builder.OpenElement(89, "span");
                            // item.Email holds an email ID as text. If ToInt(0) gives 0, the
                            // placeholder "Chọn Email" is shown. Otherwise the entry in emails
                            // with that ID supplies the displayed address.
                            builder.AddContent(90, item.Email.ToInt(0) == 0 ? "Chọn Email" : emails.Where(n => n.ID == item.Email.ToInt(0)).FirstOrDefault().Email);
                            builder.CloseElement();
                            builder.AddMarkupContent(91, "\r\n                                                            ");
                            builder.AddMarkupContent(92, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M5.29289 8.29289C5.68342 7.90237 6.31658 7.90237 6.70711 8.29289L12 13.5858L17.2929 8.29289C17.6834 7.90237 18.3166 7.90237 18.7071 8.29289C19.0976 8.68342 19.0976 9.31658 18.7071 9.70711L12.7071 15.7071C12.3166 16.0976 11.6834 16.0976 11.2929 15.7071L5.29289 9.70711C4.90237 9.31658 4.90237 8.68342 5.29289 8.29289Z\" fill=\"#191E24\"></path></svg>");
                            builder.CloseElement();
                            builder.AddMarkupContent(93, "\r\n                                                        ");
                            builder.OpenElement(94, "div");
                            builder.AddAttribute(95, "class", "template-select_list template-select_dropdown hstack gap-2 flex-wrap");

                            // One button per loaded email. The one whose ID equals the entry's
                            // stored Email is marked active.
                            foreach (var mail in emails)
                            {
                                builder.OpenElement(96, "button");
                                builder.AddAttribute(97, "type", "button");
                                // mail is a per-iteration foreach variable, so each button passes
                                // its own ID to Selectmail.
                                builder.AddAttribute(98, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Selectmail(item, mail.ID)));
                                builder.AddAttribute(99, "class", (item.Email.ToInt(0) == mail.ID ? "is-active" : "") + " template-select_list--item template-select_dropdown--choose");
                                builder.AddContent(100, mail.Email);
                                builder.CloseElement();
                            }

                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                        else if (item.TypePayment == ExchangeRateTypePaymentEnum.AlipayVN || item.TypePayment == ExchangeRateTypePaymentEnum.AlipayTQ)
                        {
                            builder.OpenElement(101, "div");
                            builder.AddAttribute(102, "class", "lookup-form_item");
                            builder.OpenElement(103, "div");
                            builder.AddAttribute(104, "class", "hstack align-items-center gap-2");
                            builder.OpenElement(105, "div");
                            builder.AddAttribute(106, "class", "user-form_item form-edit_user__item vstack gap-10px");
                            builder.OpenElement(107, "input");
                            builder.AddAttribute(108, "type", "text");
                            builder.AddAttribute(109, "class", "user-form_item__input form-edit_user__input");
                            builder.AddAttribute(110, "placeholder", "Số tài khoản");
                            builder.AddAttribute(111, "value", BindConverter.FormatValue(item.BankNumber));
                            // Bound to BankNumber. SubmitOrder rejects AlipayVN and AlipayTQ
                            // requests in which any remaining entry leaves this field or FullName
                            // empty.
                            builder.AddAttribute(112, "onchange", EventCallback.Factory.CreateBinder(this, value => item.BankNumber = value, item.BankNumber));
                            builder.SetUpdatesAttributeName("value");
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.AddMarkupContent(113, "\r\n                                        ");
                            builder.OpenElement(114, "div");
                            builder.AddAttribute(115, "class", "lookup-form_item");
                            builder.OpenElement(116, "div");
                            builder.AddAttribute(117, "class", "hstack align-items-center gap-2");
                            builder.OpenElement(118, "div");
                            builder.AddAttribute(119, "class", "user-form_item form-edit_user__item vstack gap-10px");
                            builder.OpenElement(120, "input");
                            builder.AddAttribute(121, "type", "text");
                            builder.AddAttribute(122, "class", "user-form_item__input form-edit_user__input");
                            builder.AddAttribute(123, "placeholder", "Chủ tài khoản");
                            builder.AddAttribute(124, "value", BindConverter.FormatValue(item.FullName));
                            builder.AddAttribute(125, "onchange", EventCallback.Factory.CreateBinder(this, value => item.FullName = value, item.FullName));
                            builder.SetUpdatesAttributeName("value");
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                        else if (item.TypePayment == ExchangeRateTypePaymentEnum.ChuyenKhoan)
                        {
                            builder.OpenElement(126, "div");
                            builder.AddAttribute(127, "class", "lookup-form_item");
                            builder.OpenElement(128, "div");
                            builder.AddAttribute(129, "class", "hstack align-items-center gap-2");
                            builder.OpenElement(130, "div");
                            builder.AddAttribute(131, "class", "user-form_item form-edit_user__item vstack gap-10px");
                            builder.OpenElement(132, "input");
                            builder.AddAttribute(133, "type", "text");
                            builder.AddAttribute(134, "class", "user-form_item__input form-edit_user__input");
                            builder.AddAttribute(135, "placeholder", "Tên ngân hàng, Số tài khoản, Tên người thụ hưởng");
                            builder.AddAttribute(136, "value", BindConverter.FormatValue(item.BankName));
                            // For ChuyenKhoan a single free-text field holds the bank name,
                            // account number and beneficiary. SubmitOrder requires it and the
                            // transfer content to be non-empty on every remaining entry.
                            builder.AddAttribute(137, "onchange", EventCallback.Factory.CreateBinder(this, value => item.BankName = value, item.BankName));
                            builder.SetUpdatesAttributeName("value");
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.AddMarkupContent(138, "\r\n                                        ");
                            builder.OpenElement(139, "div");
                            builder.AddAttribute(140, "class", "lookup-form_item");
                            builder.OpenElement(141, "div");
                            builder.AddAttribute(142, "class", "hstack align-items-center gap-2");
                            builder.OpenElement(143, "div");
                            builder.AddAttribute(144, "class", "user-form_item form-edit_user__item vstack gap-10px");
                            builder.OpenElement(145, "input");
                            builder.AddAttribute(146, "type", "text");
                            builder.AddAttribute(147, "class", "user-form_item__input form-edit_user__input");
                            builder.AddAttribute(148, "placeholder", "Nội dung chuyển khoản");
                            builder.AddAttribute(149, "value", BindConverter.FormatValue(item.Content));
                            builder.AddAttribute(150, "onchange", EventCallback.Factory.CreateBinder(this, value => item.Content = value, item.Content));
                            builder.SetUpdatesAttributeName("value");
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }

                        builder.OpenElement(151, "div");
                        builder.AddAttribute(152, "class", "lookup-form_item");
                        // Every card with a type gets a note field, whatever the type. The
                        // textarea limits input to 100 characters and is bound to NotePayment.
                        builder.AddMarkupContent(153, "<div class=\"heading-4 text-black mb-1\">\r\n                                            Ghi chú\r\n                                        </div>\r\n                                        ");
                        builder.OpenElement(154, "div");
                        builder.AddAttribute(155, "class", "support-textarea bg-white p-3 vstack gap-1");
                        builder.OpenElement(156, "textarea");
                        builder.AddAttribute(157, "maxlength", "100");
                        builder.AddAttribute(158, "rows", "2");
                        builder.AddAttribute(159, "class", "form-control");
                        builder.AddAttribute(160, "placeholder", "Nhập ghi chú cho ELVINEX...");
                        builder.AddAttribute(161, "value", BindConverter.FormatValue(item.NotePayment));
                        builder.AddAttribute(162, "onchange", EventCallback.Factory.CreateBinder(this, value => item.NotePayment = value, item.NotePayment));
                        builder.SetUpdatesAttributeName("value");
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.AddMarkupContent(163, "\r\n                                    ");
                        builder.OpenElement(164, "div");
                        builder.AddAttribute(165, "class", "order-box rounded-0");
                        builder.AddMarkupContent(166, "<div class=\"order-box_title heading-4 text-black hstack gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"22\" height=\"22\" viewBox=\"0 0 22 22\" fill=\"none\"><path d=\"M1 5C1 3.93913 1.42143 2.92172 2.17157 2.17157C2.92172 1.42143 3.93913 1 5 1H17C18.0609 1 19.0783 1.42143 19.8284 2.17157C20.5786 2.92172 21 3.93913 21 5V17C21 18.0609 20.5786 19.0783 19.8284 19.8284C19.0783 20.5786 18.0609 21 17 21H5C3.93913 21 2.92172 20.5786 2.17157 19.8284C1.42143 19.0783 1 18.0609 1 17V5Z\" stroke=\"black\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path d=\"M7.5 10C8.88071 10 10 8.88071 10 7.5C10 6.11929 8.88071 5 7.5 5C6.11929 5 5 6.11929 5 7.5C5 8.88071 6.11929 10 7.5 10Z\" stroke=\"black\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path d=\"M13.526 11.6213L5 21.0003H17.133C18.1586 21.0003 19.1422 20.5929 19.8674 19.8677C20.5926 19.1425 21 18.1589 21 17.1333V17.0003C21 16.5343 20.825 16.3553 20.51 16.0103L16.48 11.6153C16.2922 11.4104 16.0637 11.2469 15.8092 11.1353C15.5546 11.0236 15.2796 10.9662 15.0017 10.9668C14.7237 10.9674 14.449 11.0259 14.1949 11.1385C13.9408 11.2512 13.713 11.4157 13.526 11.6213V11.6213Z\" stroke=\"black\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>\r\n                                            Hình ảnh đính kèm\r\n                                        </div>\r\n                                        ");
                        builder.OpenElement(167, "div");
                        builder.AddAttribute(168, "class", "vstack gap-10px");
                        builder.OpenElement(169, "div");
                        builder.AddAttribute(170, "class", "row g-2");
                        builder.OpenElement(171, "div");
                        builder.AddAttribute(172, "class", "col-3");
                        builder.OpenElement(173, "div");
                        builder.AddAttribute(174, "class", "order-item vstack gap-1 position-relative overflow-hidden");
                        builder.OpenElement(175, "div");
                        // The upload tile passes item.ID rather than the card position. Entries
                        // can be removed from the middle of od, which shifts positions, while IDs
                        // stay fixed.
                        builder.AddAttribute(176, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DisplayAction(item.ID)));
                        builder.AddAttribute(177, "class", "ratio ratio-1x1");
                        builder.AddMarkupContent(178, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"81\" height=\"80\" viewBox=\"0 0 81 80\" fill=\"none\"><path d=\"M38.375 44.8522C38.375 45.2832 38.5462 45.6966 38.851 46.0013C39.1557 46.306 39.569 46.4772 40 46.4772C40.431 46.4772 40.8443 46.306 41.149 46.0013C41.4538 45.6966 41.625 45.2832 41.625 44.8522V33.2205L46.8949 38.4904L49.1926 36.1926L40 27L30.8074 36.1926L33.1051 38.4904L38.375 33.2237V44.8539V44.8522Z\" fill=\"#1A8917\"></path>\r\n                                                                <path d=\"M27 43.25H30.25V49.75H49.75V43.25H53V49.75C53 50.612 52.6576 51.4386 52.0481 52.0481C51.4386 52.6576 50.612 53 49.75 53H30.25C29.388 53 28.5614 52.6576 27.9519 52.0481C27.3424 51.4386 27 50.612 27 49.75V43.25Z\" fill=\"#1A8917\"></path>\r\n                                                                <rect x=\"1\" y=\"1\" width=\"78.8314\" height=\"78\" rx=\"15\" stroke=\"#1A8917\" stroke-width=\"2\" stroke-dasharray=\"4 4\"></rect></svg>");
                        builder.CloseElement();
                        builder.AddMarkupContent(179, "\r\n                                                        ");
                        builder.AddMarkupContent(180, "<div class=\"heading-4 text-center text-black\">\r\n                                                            Tải lên hình ảnh\r\n                                                        </div>");
                        builder.CloseElement();
                        builder.CloseElement();

                        // When QrCode holds an uploaded path, a thumbnail appears. It links to the
                        // full image under the "file-dinh-kem" gallery group and has a remove
                        // button that clears QrCode through RemoveQrCode.
                        if (!string.IsNullOrEmpty(item.QrCode))
                        {
                            builder.OpenElement(181, "div");
                            builder.AddAttribute(182, "class", "col-3");
                            builder.OpenElement(183, "div");
                            builder.AddAttribute(184, "class", "order-item vstack gap-1 position-relative overflow-hidden");
                            builder.OpenElement(185, "a");
                            builder.AddAttribute(186, "href", item.QrCode);
                            builder.AddAttribute(187, "data-fancybox", "file-dinh-kem");
                            builder.AddAttribute(188, "class", "stretched-link ratio ratio-1x1");
                            builder.OpenElement(189, "img");
                            builder.AddAttribute(190, "style", "border-radius: 18px;");
                            builder.AddAttribute(191, "src", item.QrCode);
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.AddMarkupContent(192, "\r\n                                                            ");
                            builder.OpenElement(193, "div");
                            builder.AddAttribute(194, "class", "heading-4 text-center primary-color");
                            builder.AddAttribute(195, "style", "margin:0 auto;");
                            builder.OpenElement(196, "button");
                            builder.AddAttribute(197, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveQrCode(item.ID)));
                            builder.AddAttribute(198, "type", "button");
                            builder.AddAttribute(199, "style", "border-radius: 50%; border: 1px solid red;");
                            builder.AddAttribute(200, "class", "f-button");
                            builder.AddMarkupContent(201, "<svg tabindex=\"-1\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"m19.5 4.5-15 15M4.5 4.5l15 15\"></path></svg>");
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }

                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.OpenElement(202, "div");
                        builder.AddAttribute(203, "class", "pt-4 mt-4 border-top");

                        // Only cards after the first get a delete button. od[0] is never removed,
                        // so the code that reads od[0] always finds an entry there.
                        if (index != 1)
                        {
                            builder.OpenElement(204, "button");
                            builder.AddAttribute(205, "type", "button");
                            // The entry is removed by reference and then the totals are
                            // recomputed. ExchangeRate reads od[0].TypePayment.Value, which is
                            // safe here because this block renders only when od[0] has a type.
                            builder.AddAttribute(206, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => { od.Remove(item); await ExchangeRate(); }));
                            builder.AddAttribute(207, "class", "button-reset w-100 heading-4 hstack align-items-center justify-content-center orange-color gap-2");
                            builder.AddMarkupContent(208, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"21\" height=\"20\" viewBox=\"0 0 21 20\" fill=\"none\"><path d=\"M12.1666 14.0919C12.0082 14.0919 11.8499 14.0335 11.7249 13.9085L8.4249 10.6085C8.18324 10.3669 8.18324 9.96686 8.4249 9.7252C8.66657 9.48353 9.06657 9.48353 9.30824 9.7252L12.6082 13.0252C12.8499 13.2669 12.8499 13.6669 12.6082 13.9085C12.4832 14.0252 12.3249 14.0919 12.1666 14.0919Z\" fill=\"#E9750E\"></path>\r\n                                                    <path d=\"M8.83337 14.1251C8.67503 14.1251 8.5167 14.0667 8.3917 13.9417C8.15003 13.7001 8.15003 13.3001 8.3917 13.0584L11.6917 9.7584C11.9334 9.51673 12.3334 9.51673 12.575 9.7584C12.8167 10.0001 12.8167 10.4001 12.575 10.6417L9.27503 13.9417C9.15003 14.0667 8.9917 14.1251 8.83337 14.1251Z\" fill=\"#E9750E\"></path>\r\n                                                    <path d=\"M12.1665 5.62533H8.83317C8.03317 5.62533 6.5415 5.62533 6.5415 3.33366C6.5415 1.04199 8.03317 1.04199 8.83317 1.04199H12.1665C12.9665 1.04199 14.4582 1.04199 14.4582 3.33366C14.4582 4.13366 14.4582 5.62533 12.1665 5.62533ZM8.83317 2.29199C8.00817 2.29199 7.7915 2.29199 7.7915 3.33366C7.7915 4.37533 8.00817 4.37533 8.83317 4.37533H12.1665C13.2082 4.37533 13.2082 4.15866 13.2082 3.33366C13.2082 2.29199 12.9915 2.29199 12.1665 2.29199H8.83317Z\" fill=\"#E9750E\"></path>\r\n                                                    <path d=\"M13 18.9587H8C3.31667 18.9587 2.375 16.8087 2.375 13.3337V8.33368C2.375 4.53368 3.75 2.90868 7.13333 2.73368C7.48333 2.71702 7.775 2.97535 7.79167 3.32535C7.80833 3.67535 7.54167 3.95868 7.2 3.97535C4.83333 4.10868 3.625 4.81702 3.625 8.33368V13.3337C3.625 16.417 4.23333 17.7087 8 17.7087H13C16.7667 17.7087 17.375 16.417 17.375 13.3337V8.33368C17.375 4.81702 16.1667 4.10868 13.8 3.97535C13.4583 3.95868 13.1917 3.65868 13.2083 3.31702C13.225 2.97535 13.525 2.70868 13.8667 2.72535C17.25 2.90868 18.625 4.53368 18.625 8.32535V13.3253C18.625 16.8087 17.6833 18.9587 13 18.9587Z\" fill=\"#E9750E\"></path></svg>\r\n                                                Xóa yêu cầu\r\n                                            ");
                            builder.CloseElement();
                        }

                        builder.CloseElement();
                    }

                    builder.CloseElement();
                }
            }

            builder.OpenElement(209, "button");
            builder.AddAttribute(210, "type", "button");
            // Adds another entry. This button sits outside the per-card loop, so it renders even
            // while the loader is showing.
            builder.AddAttribute(211, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Add_OrderPayment()));
            builder.AddAttribute(212, "class", "support-inner support-inner_border lookup-form user-form user-form_edit form-edit_user hstack align-items-center justify-content-center gap-2 p-3 bg-white");
            builder.AddMarkupContent(213, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"24\" viewBox=\"0 0 25 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M1.5 12C1.5 5.92487 6.42487 1 12.5 1C18.5751 1 23.5 5.92487 23.5 12C23.5 18.0751 18.5751 23 12.5 23C6.42487 23 1.5 18.0751 1.5 12ZM12.5 3C7.52943 3 3.5 7.02943 3.5 12C3.5 16.9706 7.52943 21 12.5 21C17.4706 21 21.5 16.9706 21.5 12C21.5 7.02943 17.4706 3 12.5 3ZM12.5 7C13.0523 7 13.5 7.44772 13.5 8V11H16.5C17.0523 11 17.5 11.4477 17.5 12C17.5 12.5523 17.0523 13 16.5 13H13.5V16C13.5 16.5523 13.0523 17 12.5 17C11.9477 17 11.5 16.5523 11.5 16V13H8.5C7.94772 13 7.5 12.5523 7.5 12C7.5 11.4477 7.94772 11 8.5 11H11.5V8C11.5 7.44772 11.9477 7 12.5 7Z\" fill=\"#1A8917\"></path>\r\n                        <path opacity=\"0.3\" fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M3.5 12C3.5 7.02943 7.52943 3 12.5 3C17.4706 3 21.5 7.02943 21.5 12C21.5 16.9706 17.4706 21 12.5 21C7.52943 21 3.5 16.9706 3.5 12ZM12.5 7C13.0523 7 13.5 7.44772 13.5 8V11H16.5C17.0523 11 17.5 11.4477 17.5 12C17.5 12.5523 17.0523 13 16.5 13H13.5V16C13.5 16.5523 13.0523 17 12.5 17C11.9477 17 11.5 16.5523 11.5 16V13H8.5C7.94772 13 7.5 12.5523 7.5 12C7.5 11.4477 7.94772 11 8.5 11H11.5V8C11.5 7.44772 11.9477 7 12.5 7Z\" fill=\"white\"></path></svg>\r\n                    Gộp thêm yêu cầu khác\r\n                ");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(214, "\r\n    ");
            builder.OpenElement(215, "div");
            builder.AddAttribute(216, "class", "section-footer section-footer_support position-fixed bottom-0 start-0 end-0 zi-10 bg-white w-100 p-3 pb-0");
            builder.OpenElement(217, "div");
            builder.AddAttribute(218, "class", "card-footer_detail vstack gap-2 pt-3");
            builder.OpenElement(219, "div");
            builder.AddAttribute(220, "class", "card-footer_detail__item");
            builder.OpenElement(221, "div");
            builder.AddAttribute(222, "class", "hstack align-items-start justify-content-between gap-3");
            builder.AddMarkupContent(223, "<div class=\"heading-5 fw-normal gray-color\">\r\n                        Tổng số tệ\r\n                    </div>\r\n                    ");
            builder.OpenElement(224, "div");
            builder.AddAttribute(225, "class", "vstack align-items-end text-end");
            builder.OpenElement(226, "div");
            builder.AddAttribute(227, "class", "heading-5 text-black");
            // The footer shows total (sum of amounts, in yuan), the tigia text and vnd.
            // ExchangeRate refreshes all three, and a successful SubmitOrder resets them.
            builder.AddContent(228, total);
            builder.AddMarkupContent(229, " ¥\r\n                        ");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(230, "\r\n            ");
            builder.OpenElement(231, "div");
            builder.AddAttribute(232, "class", "card-footer_detail__item");
            builder.OpenElement(233, "div");
            builder.AddAttribute(234, "class", "hstack align-items-start justify-content-between gap-3");
            builder.AddMarkupContent(235, "<div class=\"heading-5 fw-normal gray-color\">\r\n                        Tỉ giá áp dụng\r\n                    </div>\r\n                    ");
            builder.OpenElement(236, "div");
            builder.AddAttribute(237, "class", "vstack align-items-end text-end");
            builder.OpenElement(238, "div");
            builder.AddAttribute(239, "class", "heading-5 orange-color");
            builder.AddContent(240, tigia);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(241, "\r\n            ");
            builder.OpenElement(242, "div");
            builder.AddAttribute(243, "class", "card-footer_detail__item");
            builder.OpenElement(244, "div");
            builder.AddAttribute(245, "class", "hstack align-items-start justify-content-between gap-3");
            builder.AddMarkupContent(246, "<div class=\"heading-4 fw-normal gray-color\">\r\n                        Thành tiền\r\n                    </div>\r\n                    ");
            builder.OpenElement(247, "div");
            builder.AddAttribute(248, "class", "vstack align-items-end text-end");
            builder.OpenElement(249, "div");
            builder.AddAttribute(250, "class", "heading-4 primary-color");
            // "#,##0" rounds to a whole number and the vi-VN culture groups thousands with dots.
            // For example, vnd 1234567.8 is shown as "1.234.568đ".
            builder.AddContent(251, string.Format(new CultureInfo("vi-VN"), "{0:#,##0đ}", vnd));
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(252, "\r\n        ");
            builder.OpenElement(253, "div");
            builder.AddAttribute(254, "class", "lookup-service_inner border-top-0 pt-0 mt-0");
            builder.OpenElement(255, "div");
            builder.AddAttribute(256, "class", "lookup-checkbox_item w-100");
            builder.OpenElement(257, "div");
            builder.AddAttribute(258, "class", "position-relative overflow-hidden");
            builder.OpenElement(259, "input");
            builder.AddAttribute(260, "type", "checkbox");
            builder.AddAttribute(261, "class", "lookup-checkbox_item__input position-absolute visually-hidden");
            builder.AddAttribute(262, "id", "checkbox-accept");
            builder.AddAttribute(263, "value", BindConverter.FormatValue(checkbox));
            // For a checkbox the change event carries the ticked state, so this binder keeps the
            // checkbox field in step with the box. The field is one of the conditions that enables
            // submit.
            builder.AddAttribute(264, "onchange", EventCallback.Factory.CreateBinder(this, value => checkbox = value, checkbox));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.AddMarkupContent(265, "\r\n                    ");
            builder.AddMarkupContent(266, "<label for=\"checkbox-accept\" class=\"lookup-checkbox_item__label heading-6 pseudo gray-color fw-normal text-wrap\">\r\n                        Tôi đã đọc và đồng ý với điều khoản và\r\n                        <a href=\"https://shop.example/chuyen-muc/chinh-sach/chinh-sach-thanh-toan\" class=\"primary-color text-decoration-underline fw-normal\">\r\n                            chính sách\r\n                        </a>\r\n                        của dịch vụ\r\n                    </label>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(267, "\r\n        ");
            builder.OpenElement(268, "div");
            builder.AddAttribute(269, "class", "card-footer_buttons hstack gap-2 w-100 pb-3");

            // Conditions run left to right and stop early. On the first render vnd is 0, so od[0]
            // is never read while od is still empty. Example: wallet 500000 and vnd 480000, with
            // the box ticked and a type chosen, gives the live submit button.
            if (aclog.AmountLeftWallet >= vnd && vnd > 0 && checkbox && od[0].TypePayment.HasValue)
            {
                // While SubmitOrder runs, the spinner markup replaces the live button.
                if (button_loading)
                {
                    builder.AddMarkupContent(270, "<button type=\"button\" class=\"button-theme button-gradient_green flex-fill w-100 animated-rotate\">\r\n                            Load\r\n                            <svg xmlns=\"http://www.w3.org/2000/svg\" x=\"0px\" y=\"0px\" fill=\"#ffffff\" width=\"18px\" height=\"18px\" viewBox=\"0 0 456.817 456.817\"><path d=\"M109.641,324.332c-11.423,0-21.13,3.997-29.125,11.991c-7.992,8.001-11.991,17.706-11.991,29.129\r\n                                                                                c0,11.424,3.996,21.129,11.991,29.13c7.998,7.994,17.705,11.991,29.125,11.991c11.231,0,20.889-3.997,28.98-11.991\r\n                                                                                c8.088-7.991,12.132-17.706,12.132-29.13c0-11.423-4.043-21.121-12.132-29.129C130.529,328.336,120.872,324.332,109.641,324.332z\"></path>\r\n                                <path d=\"M100.505,237.542c0-12.562-4.471-23.313-13.418-32.267c-8.946-8.946-19.702-13.418-32.264-13.418\r\n                                                                                c-12.563,0-23.317,4.473-32.264,13.418c-8.945,8.947-13.417,19.701-13.417,32.267c0,12.56,4.471,23.309,13.417,32.258\r\n                                                                                c8.947,8.949,19.701,13.422,32.264,13.422c12.562,0,23.318-4.473,32.264-13.422C96.034,260.857,100.505,250.102,100.505,237.542z\"></path>\r\n                                <path d=\"M365.454,132.48c6.276,0,11.662-2.24,16.129-6.711c4.473-4.475,6.714-9.854,6.714-16.134\r\n                                                                                c0-6.283-2.241-11.658-6.714-16.13c-4.47-4.475-9.853-6.711-16.129-6.711c-6.283,0-11.663,2.24-16.136,6.711\r\n                                                                                c-4.47,4.473-6.707,9.847-6.707,16.13s2.237,11.659,6.707,16.134C353.791,130.244,359.171,132.48,365.454,132.48z\"></path>\r\n                                <path d=\"M109.644,59.388c-13.897,0-25.745,4.902-35.548,14.703c-9.804,9.801-14.703,21.65-14.703,35.544\r\n                                                                                c0,13.899,4.899,25.743,14.703,35.548c9.806,9.804,21.654,14.705,35.548,14.705s25.743-4.904,35.544-14.705\r\n                                                                                c9.801-9.805,14.703-21.652,14.703-35.548c0-13.894-4.902-25.743-14.703-35.544C135.387,64.29,123.538,59.388,109.644,59.388z\"></path>\r\n                                <path d=\"M439.684,218.125c-5.328-5.33-11.799-7.992-19.41-7.992c-7.618,0-14.089,2.662-19.417,7.992\r\n                                                                                c-5.325,5.33-7.987,11.803-7.987,19.421c0,7.61,2.662,14.092,7.987,19.41c5.331,5.332,11.799,7.994,19.417,7.994\r\n                                                                                c7.611,0,14.086-2.662,19.41-7.994c5.332-5.324,7.991-11.8,7.991-19.41C447.675,229.932,445.02,223.458,439.684,218.125z\"></path>\r\n                                <path d=\"M365.454,333.473c-8.761,0-16.279,3.138-22.562,9.421c-6.276,6.276-9.418,13.798-9.418,22.559\r\n                                                                                c0,8.754,3.142,16.276,9.418,22.56c6.283,6.282,13.802,9.417,22.562,9.417c8.754,0,16.272-3.141,22.555-9.417\r\n                                                                                c6.283-6.283,9.422-13.802,9.422-22.56c0-8.761-3.139-16.275-9.422-22.559C381.727,336.61,374.208,333.473,365.454,333.473z\"></path>\r\n                                <path d=\"M237.547,383.717c-10.088,0-18.702,3.576-25.844,10.715c-7.135,7.139-10.705,15.748-10.705,25.837\r\n                                                                                s3.566,18.699,10.705,25.837c7.142,7.139,15.752,10.712,25.844,10.712c10.089,0,18.699-3.573,25.838-10.712\r\n                                                                                c7.139-7.138,10.708-15.748,10.708-25.837s-3.569-18.698-10.708-25.837S247.636,383.717,237.547,383.717z\"></path>\r\n                                <path d=\"M237.547,0c-15.225,0-28.174,5.327-38.834,15.986c-10.657,10.66-15.986,23.606-15.986,38.832\r\n                                                                                c0,15.227,5.327,28.167,15.986,38.828c10.66,10.657,23.606,15.987,38.834,15.987c15.232,0,28.172-5.327,38.828-15.987\r\n                                                                                c10.656-10.656,15.985-23.601,15.985-38.828c0-15.225-5.329-28.168-15.985-38.832C265.719,5.33,252.779,0,237.547,0z\"></path></svg></button>");
                }
                else
                {
                    builder.OpenElement(271, "button");
                    builder.AddAttribute(272, "type", "button");
                    builder.AddAttribute(273, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SubmitOrder()));
                    builder.AddAttribute(274, "class", "button-theme button-gradient_green flex-fill w-100");
                    builder.AddMarkupContent(275, "\r\n                            Tạo yêu cầu\r\n                        ");
                    builder.CloseElement();
                }
            }
            else if (vnd == 0)
            {
                builder.AddMarkupContent(276, "<button type=\"button\" class=\"button-theme button-background_gray flex-fill w-100\">\r\n                            Tạo yêu cầu\r\n                        </button>");
            }
            else
            {
                builder.AddMarkupContent(277, "<button type=\"button\" class=\"button-theme button-background_gray flex-fill w-100\">\r\n                            Nạp thêm tiền\r\n                        </button>");
            }

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(278, "\r\n\r\n");
            builder.OpenElement(279, "div");
            builder.AddAttribute(280, "class", "modal modal-bottom fade modal-notification");
            builder.AddAttribute(281, "id", "modal-cancel");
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
            builder.AddMarkupContent(292, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M28.9999 53.1663C42.3468 53.1663 53.1666 42.3466 53.1666 28.9997C53.1666 15.6528 42.3468 4.83301 28.9999 4.83301C15.653 4.83301 4.83325 15.6528 4.83325 28.9997C4.83325 42.3466 15.653 53.1663 28.9999 53.1663Z\" fill=\"#E9750E\"></path>\r\n                        <path d=\"M29 33.2288C29.9908 33.2288 30.8125 32.4072 30.8125 31.4163V19.333C30.8125 18.3422 29.9908 17.5205 29 17.5205C28.0092 17.5205 27.1875 18.3422 27.1875 19.333V31.4163C27.1875 32.4072 28.0092 33.2288 29 33.2288Z\" fill=\"#E9750E\"></path>\r\n                        <path d=\"M31.2233 37.748C31.1024 37.458 30.9333 37.1921 30.7158 36.9505C30.4741 36.733 30.2083 36.5638 29.9183 36.443C29.3383 36.2013 28.6616 36.2013 28.0816 36.443C27.7916 36.5638 27.5258 36.733 27.2841 36.9505C27.0666 37.1921 26.8974 37.458 26.7766 37.748C26.6558 38.038 26.5833 38.3521 26.5833 38.6663C26.5833 38.9805 26.6558 39.2946 26.7766 39.5846C26.8974 39.8988 27.0666 40.1405 27.2841 40.3821C27.5258 40.5996 27.7916 40.7688 28.0816 40.8896C28.3716 41.0105 28.6858 41.083 28.9999 41.083C29.3141 41.083 29.6283 41.0105 29.9183 40.8896C30.2083 40.7688 30.4741 40.5996 30.7158 40.3821C30.9333 40.1405 31.1024 39.8988 31.2233 39.5846C31.3441 39.2946 31.4166 38.9805 31.4166 38.6663C31.4166 38.3521 31.3441 38.038 31.2233 37.748Z\" fill=\"#E9750E\"></path></svg>\r\n                    ");
            builder.AddMarkupContent(293, "<div class=\"heading-3 text-black text-center\">\r\n                        Bạn muốn hủy yêu cầu?\r\n                    </div>\r\n                    ");
            builder.OpenElement(294, "div");
            builder.AddAttribute(295, "class", "text-center hstack gap-2 w-100");
            builder.OpenElement(296, "button");
            builder.AddAttribute(297, "type", "button");
            builder.AddAttribute(298, "data-bs-dismiss", "modal");
            builder.AddAttribute(299, "class", "button-theme button-gradient_green flex-fill w-50");
            // The confirm button closes the modal through Bootstrap and calls Redirect to go to
            // "/trang-chu".
            builder.AddAttribute(300, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Redirect("/trang-chu")));
            builder.AddMarkupContent(301, "\r\n                            Xác nhận\r\n                        ");
            builder.CloseElement();
            builder.AddMarkupContent(302, "\r\n                        ");
            builder.AddMarkupContent(303, "<button type=\"button\" data-bs-dismiss=\"modal\" class=\"button-theme button-outline_green flex-fill w-50\">\r\n                            Đóng\r\n                        </button>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(304, "\r\n");
            builder.OpenElement(305, "div");
            builder.AddAttribute(306, "class", "modal modal-bottom fade modal-notification");
            // SubmitOrder opens this modal by id after a successful send. Its heading shows the
            // current Content, and "Xem đơn hàng" calls SuccessOrder(true) to go to the order
            // list.
            builder.AddAttribute(307, "id", "modal-order-success");
            builder.AddAttribute(308, "data-bs-backdrop", "static");
            builder.AddAttribute(309, "data-bs-keyboard", "false");
            builder.OpenElement(310, "div");
            builder.AddAttribute(311, "class", "modal-dialog modal-dialog-centered");
            builder.OpenElement(312, "div");
            builder.AddAttribute(313, "class", "modal-content border-0");
            builder.OpenElement(314, "div");
            builder.AddAttribute(315, "class", "modal-body bg-white");
            builder.OpenElement(316, "div");
            builder.AddAttribute(317, "class", "vstack align-items-center justify-content-center gap-15px");
            builder.AddMarkupContent(318, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M39.247 8.82031H18.7537C12.7845 8.82031 7.95117 13.6778 7.95117 19.6228V42.3636C7.95117 48.3086 12.8087 53.1661 18.7537 53.1661H39.2228C45.192 53.1661 50.0253 48.3086 50.0253 42.3636V19.6228C50.0495 13.6536 45.192 8.82031 39.247 8.82031Z\" fill=\"#1A8917\"></path>\r\n                        <path d=\"M34.6797 4.83398H23.3214C20.8081 4.83398 18.7539 6.86398 18.7539 9.37732V11.649C18.7539 14.1623 20.7839 16.1923 23.2972 16.1923H34.6797C37.1931 16.1923 39.2231 14.1623 39.2231 11.649V9.37732C39.2472 6.86398 37.1931 4.83398 34.6797 4.83398Z\" fill=\"#1A8917\"></path>\r\n                        <path d=\"M26.1248 40.9634C25.6657 40.9634 25.2065 40.7942 24.844 40.4317L21.219 36.8067C20.5182 36.1059 20.5182 34.9459 21.219 34.245C21.9198 33.5442 23.0798 33.5442 23.7807 34.245L26.1248 36.5892L34.5107 28.2034C35.2115 27.5025 36.3715 27.5025 37.0723 28.2034C37.7732 28.9042 37.7732 30.0642 37.0723 30.765L27.4057 40.4317C27.0673 40.7942 26.584 40.9634 26.1248 40.9634Z\" fill=\"#1A8917\"></path></svg>\r\n                    ");
            builder.OpenElement(319, "div");
            builder.AddAttribute(320, "class", "heading-3 text-black text-center");
            builder.AddContent(321, Content);
            builder.CloseElement();
            builder.AddMarkupContent(322, "\r\n                    ");
            builder.OpenElement(323, "div");
            builder.AddAttribute(324, "class", "text-center hstack gap-2 w-100");
            builder.OpenElement(325, "button");
            builder.AddAttribute(326, "type", "button");
            builder.AddAttribute(327, "data-bs-dismiss", "modal");
            builder.AddAttribute(328, "class", "button-theme button-gradient_green flex-fill w-50");
            builder.AddAttribute(329, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SuccessOrder(true)));
            builder.AddMarkupContent(330, "\r\n                            Xem đơn hàng\r\n                        ");
            builder.CloseElement();
            builder.AddMarkupContent(331, "\r\n                        ");
            builder.AddMarkupContent(332, "<button type=\"button\" data-bs-dismiss=\"modal\" class=\"button-theme button-outline_green flex-fill w-50\">\r\n                            Đóng\r\n                        </button>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(333, "\r\n");
            // Content is passed as a parameter on every render, so each message SubmitOrder sets
            // reaches this component on the next render.
            builder.OpenComponent<Shared.Component.PopupNotification>(334);
            builder.AddComponentParameter(335, "Content", Content);
            builder.CloseComponent();
        }

        /// <summary>
        /// Runs its setup only on the first render. It imports both JS modules, loads the account,
        /// adds one blank entry and loads the emails. A render is not triggered automatically after
        /// OnAfterRenderAsync, so StateHasChanged is needed to replace the loader with the first
        /// card.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // The JS reference is resolved before the Lazy is built, so tt.Value returns the
                // module directly with no further import.
                file = new Lazy<IJSObjectReference>(await JS.InvokeAsync<IJSObjectReference>("import", "/theme/assets/js/app.js"));
                tt = new Lazy<IJSObjectReference>(await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js"));
                aclog = await api.Get_Account();

                // The seed entry has ID 0, amount 0, empty link and note, and no type. The first
                // card therefore shows the type placeholder and hides all detail fields.
                OrderPaymentModel item = new OrderPaymentModel();
                item.ID = 0;
                item.Amount = 0;
                item.Link = item.NotePayment = "";
                od.Add(item);


                emails = await api.Get_Email_PaymentELVINEX();

                StateHasChanged();
            }
        }

        /// <summary>
        /// Client-side navigation: the page is not reloaded, and the new address is added to
        /// history rather than replacing the current one.
        /// </summary>
        private void Redirect(string Url)
        {
            NavigationManager.NavigateTo(Url, forceLoad: false, replace: false);
        }

        /// <summary>
        /// total is the sum of entry amounts in yuan, tigia is the rate text shown in the footer,
        /// and vnd is the rate times total. The starting values match what a successful SubmitOrder
        /// resets them to.
        /// </summary>
        decimal total = 0;
        string tigia = "0¥ = 0đ";
        decimal vnd = 0;


        /// <summary>
        /// Precondition: od is not empty and od[0].TypePayment has a value, because .Value is read.
        /// The rate comes from api.Ti_Gia, which receives the total and the type as well as the
        /// constant first argument. Example: amounts 100 and 50.5 give a total of 150.5. A returned
        /// rate of 3500 then gives tigia "1¥ = 3.500đ" and vnd 526750.
        /// </summary>
        private async Task ExchangeRate()
        {
            total = od.Sum(s => s.Amount);
            decimal get_ = await api.Ti_Gia(2, total, od[0].TypePayment.Value);
            tigia = "1¥ = " + string.Format(new CultureInfo("vi-VN"), "{0:#,##0đ}", get_);
            vnd = get_ * total;
            StateHasChanged();
        }

        /// <summary>
        /// The new ID is the largest existing ID plus one. For example, IDs 0, 1 and 3 give 4, so
        /// IDs stay unique among current entries. This relies on od holding at least one entry.
        /// Copying od[0].TypePayment keeps the new card on the shared type.
        /// </summary>
        private void Add_OrderPayment()
        {
            OrderPaymentModel item = new OrderPaymentModel();
            item.ID = od.OrderByDescending(s => s.ID).FirstOrDefault()!.ID + 1;
            item.Amount = 0;
            item.Link = item.NotePayment = "";
            item.TypePayment = od[0].TypePayment;
            // No StateHasChanged is needed here: the handler is an EventCallback created with this
            // component as receiver, and that re-renders the component after the handler returns.
            od.Add(item);
        }

        private async Task FilterChangedAsync(ChangeEventArgs args, OrderPaymentModel item)
        {
            // The raw input text is parsed with ToDecimal(0) and made non-negative, so typing
            // "-20" stores 20.
            decimal amount = Math.Abs(args.Value.ToString().ToDecimal(0));
            // The entry is found by ID rather than by reference, and every entry with that ID gets
            // the amount.
            od.Where(w => w.ID == item.ID).ToList().ForEach(s => { s.Amount = amount; });
            // Recomputing right away keeps the footer totals in step with each edit. The amount
            // input renders only once od[0] has a type, so ExchangeRate's precondition holds.
            await ExchangeRate();
            StateHasChanged();
        }


        private async Task Change_Type(ChangeEventArgs args)
        {
            ExchangeRateTypePaymentEnum enum_type;
            Enum.TryParse(args.Value.ToString(), out enum_type);

            od.ForEach(n =>
            {
                n.TypePayment = enum_type;
            });
            await ExchangeRate();
        }
        bool checkbox = false;

        /// <summary>
        /// The first entry with the given ID has its QrCode cleared. The callback's re-render then
        /// drops its thumbnail and remove button.
        /// </summary>
        private async Task RemoveQrCode(int ItemId)
        {
            od.Where(n => n.ID == ItemId).FirstOrDefault().QrCode = string.Empty;

        }

        /// <summary>
        /// The flag is set and a render forced before any await, so the spinner replaces the submit
        /// button while the checks and the API call run. The flag is cleared after the try/catch on
        /// every path, because the catch swallows all exceptions.
        /// </summary>
        private async Task SubmitOrder()
        {
            button_loading = true;
            StateHasChanged();

            try
            {
                bool sub = true;

                // Entries with a zero amount are dropped, and the list is replaced even when a
                // later check fails, so the empty cards disappear from the page. total and vnd
                // stay correct without recomputing, because those entries added nothing to the
                // sum.
                od = od.Where(n => n.Amount > 0).ToList();

                // Only one of the three type checks can match, because they all test the single
                // od[0].TypePayment. Each failing check clears sub, sets Content and opens the
                // warning modal.
                if (od[0].TypePayment == ExchangeRateTypePaymentEnum.UyQuyen)
                {
                    // Every remaining UyQuyen entry needs an email chosen in the dropdown.
                    // Selectmail stores the chosen ID as a string in Email.
                    if (od.Where(n => string.IsNullOrEmpty(n.Email)).ToList().Count > 0)
                    {
                        sub = false;
                        Content = "Vui lòng chọn email thanh toán";
                        await tt.Value.InvokeVoidAsync("openModal", "modal-warning");
                    }
                }
                // For AlipayVN and AlipayTQ, one empty account number or empty holder name on any
                // remaining entry blocks the send.
                if (od[0].TypePayment == ExchangeRateTypePaymentEnum.AlipayVN || od[0].TypePayment == ExchangeRateTypePaymentEnum.AlipayTQ)
                {
                    if (od.Where(n => string.IsNullOrEmpty(n.BankNumber)).ToList().Count > 0
                        || od.Where(n => string.IsNullOrEmpty(n.FullName)).ToList().Count > 0)
                    {
                        sub = false;
                        Content = "Vui lòng nhập đủ thông tin";
                        await tt.Value.InvokeVoidAsync("openModal", "modal-warning");
                    }
                }
                // For ChuyenKhoan, one empty bank field or empty transfer content on any remaining
                // entry blocks the send.
                if (od[0].TypePayment == ExchangeRateTypePaymentEnum.ChuyenKhoan)
                {
                    if (od.Where(n => string.IsNullOrEmpty(n.BankName)).ToList().Count > 0
                     || od.Where(n => string.IsNullOrEmpty(n.Content)).ToList().Count > 0)
                    {
                        sub = false;
                        Content = "Vui lòng nhập đủ thông tin";
                        await tt.Value.InvokeVoidAsync("openModal", "modal-warning");
                    }
                }


                // The balance test repeats the render's rule. It is checked again here because the
                // account figure and vnd come from the component's own fields at call time.
                if ((aclog.AmountLeftWallet >= vnd && vnd > 0) && sub)
                {
                    // The filtered list is sent. A false result opens the failure modal and leaves
                    // the entries in place so the user can try again.
                    if (await api.Add_Order_Payment(od))
                    {
                        od = new List<OrderPaymentModel>();

                        OrderPaymentModel item = new OrderPaymentModel();
                        item.ID = 0;
                        item.Amount = 0;
                        // After a successful send, the fresh entry already has the UyQuyen type.
                        // The next render therefore shows that type's fields straight away, while
                        // the footer returns to zero.
                        item.TypePayment = ExchangeRateTypePaymentEnum.UyQuyen;
                        item.Link = item.NotePayment = "";
                        od.Add(item);



                        total = 0;
                        tigia = "0¥ = 0đ";
                        vnd = 0;

                        Content = "Tạo đơn hàng thành công";
                        // "openModal" on the "/dev.js" module is called with the id of the success
                        // modal rendered in BuildRenderTree.
                        await tt.Value.InvokeVoidAsync("openModal", "modal-order-success");
                    }
                    else
                    {
                        Content = "Không thành công, vui lòng thử lại";
                        await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                    }
                }
            }
            catch (Exception er)
            {
                // Any exception, from the API call, from the JS interop or from indexing od[0]
                // after filtering, ends up here and shows the same failure message as a false
                // result.
                Content = "Không thành công, vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                _ = er;
            }

            button_loading = false;
            StateHasChanged();
        }

        /// <summary>
        /// The parameter shadows the od field, so this toggles the flag on the entry passed in. The
        /// explicit render matters when the method is called from TypePayment rather than from a
        /// click.
        /// </summary>
        private void Show(OrderPaymentModel od)
        {
            od.Show = !od.Show;
            StateHasChanged();
        }

        /// <summary>
        /// A non-zero t is cast back to the enum, written to every entry and followed by a rate
        /// refresh. A zero t clears the type on every entry, which hides all detail fields through
        /// the od[0] check in the render.
        /// </summary>
        private void TypePayment(OrderPaymentModel od, int t)
        {
            if (t != 0)
            {
                this.od.ForEach(n => n.TypePayment = (ExchangeRateTypePaymentEnum)t);
                ExchangeRate();
            }
            else
            {
                this.od.ForEach(n => n.TypePayment = null);
            }

            // The flag is flipped here and flipped back inside Show, so this method leaves it
            // unchanged. The click that called it then bubbles to the wrapper, whose Show call
            // flips it once more and closes the dropdown after a choice.
            od.Show = !od.Show;

            Show(od);
        }

        /// <summary>
        /// Toggles the email dropdown of one entry. The parameter od shadows the list field.
        /// </summary>
        private void ShowMail(OrderPaymentModel od)
        {
            od.ShowEmail = !od.ShowEmail;
            StateHasChanged();
        }

        /// <summary>
        /// The chosen ID is stored as text, which is the form the render and SubmitOrder read back.
        /// The two flips here cancel out, and the bubbling click on the wrapper's ShowMail then
        /// closes the list, the same sequence as in TypePayment.
        /// </summary>
        private void Selectmail(OrderPaymentModel od, int Id)
        {
            od.Email = Id.ToString();
            od.ShowEmail = !od.ShowEmail;
            ShowMail(od);
        }

        /// <summary>
        /// With true, goes to the order list page "/danh-sach-don-hang/3". With false, it only
        /// re-renders.
        /// </summary>
        private async Task SuccessOrder(bool viewod)
        {
            if (viewod)
            {
                NavigationManager.NavigateTo("/danh-sach-don-hang/3");
            }
            StateHasChanged();
        }

        string _view = string.Empty;
        /// <summary>
        /// fileName and fileStream are set by DisplayAction and read by UploadFileAsync. They are
        /// the only way the picked image reaches the upload, so they must be set before
        /// UploadFileAsync runs.
        /// </summary>
        string fileName = string.Empty;
        string _imageBase64Data;


        /// <summary>
        /// Holds the picked image as a MemoryStream built from its bytes, positioned at the start
        /// and with a known Length, which UploadFileAsync uses when it builds the request body.
        /// </summary>
        Stream fileStream;

        /// <summary>
        /// Shows a native .NET MAUI action sheet with two choices and "OK" as the cancel button.
        /// The returned text is compared with each option's exact label, so "OK" or dismissing the
        /// sheet matches neither and does nothing.
        /// </summary>
        private async Task DisplayAction(int ItemId)
        {
            var change_img = await Application.Current.MainPage.DisplayActionSheet("Hình Ảnh", "OK", null, new string[] { $"Chụp hình", $"Chọn hình" });

            try
            {
                if (change_img == "Chụp hình")
                {
                    // Camera capture is attempted only where the device reports support. On other
                    // devices the take-photo choice silently does nothing.
                    if (MediaPicker.Default.IsCaptureSupported)
                    {
                        var photo = await MediaPicker.Default.CapturePhotoAsync();

                        if (photo != null)
                        {
                            string path = System.IO.Path.Combine(FileSystem.CacheDirectory, photo.FileName);
                            byte[] imageAsBytes;
                            // The photo is copied fully into memory, so the bytes can be reused
                            // both for the stream to upload and for the base64 data URI.
                            var stream2 = await photo.OpenReadAsync();
                            using (var memoryStream = new MemoryStream())
                            {
                                await stream2.CopyToAsync(memoryStream);
                                imageAsBytes = memoryStream.ToArray();
                            }
                            fileName = photo.FileName;
                            fileStream = new MemoryStream(imageAsBytes);

                            _imageBase64Data = Convert.ToBase64String(imageAsBytes);
                            _view = string.Format("data:image/png;base64,{0}", _imageBase64Data);

                            // Hands off to the upload for this entry's ID. The upload uses the
                            // fileName and fileStream just assigned and writes QrCode when the
                            // server replies.
                            UploadFileAsync(ItemId);
                            StateHasChanged();
                        }
                    }
                }
                else if (change_img == "Chọn hình")
                {
                    // The gallery branch needs no capability check and runs the same
                    // read-and-upload steps as the camera branch.
                    var photo = await MediaPicker.Default.PickPhotoAsync();

                    if (photo != null)
                    {
                        string path = System.IO.Path.Combine(FileSystem.CacheDirectory, photo.FileName);
                        byte[] imageAsBytes;
                        var stream2 = await photo.OpenReadAsync();
                        using (var memoryStream = new MemoryStream())
                        {
                            await stream2.CopyToAsync(memoryStream);
                            imageAsBytes = memoryStream.ToArray();
                        }

                        fileName = photo.FileName;
                        fileStream = new MemoryStream(imageAsBytes);

                        _imageBase64Data = Convert.ToBase64String(imageAsBytes);
                        _view = string.Format("data:image/png;base64,{0}", _imageBase64Data);

                        UploadFileAsync(ItemId);
                        StateHasChanged();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds the target entry by ID and posts the current fileStream as a multipart form field
        /// named "image", with fileName as the file name. The StreamContent buffer size is set to
        /// the stream's full length.
        /// </summary>
        private async Task UploadFileAsync(int ItemId)
        {
            var item = od.Where(n => n.ID == ItemId).FirstOrDefault();

            var requestContent = new MultipartFormDataContent();
            requestContent.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data");

            HttpClient client = new HttpClient();
            requestContent.Add(new StreamContent(fileStream, (int)fileStream.Length), "image", fileName);
            // The request URL joins the base address text and the relative path with no separator,
            // so it relies on that text ending in a slash. A base that is only a host gets one
            // automatically when it is turned into a Uri.
            client.BaseAddress = new Uri(Data.Model.SessionApp.BaseUrl);

            var response = await client.PostAsync($"{client.BaseAddress}api/admin/outsite-saves", requestContent);

            // On success the response body is taken as a path relative to the base address. For
            // example, a body of "uploads/a.png" makes QrCode the base address text followed by
            // "uploads/a.png". On any other status the entry keeps its previous QrCode.
            if (response.IsSuccessStatusCode)
            {
                var get = await response.Content.ReadAsStringAsync();
                item.QrCode = $"{client.BaseAddress}{get}";
                // This call is not made from an event callback, so it must ask for a render itself
                // for the new thumbnail to appear.
                StateHasChanged();
            }
        }


    }
}

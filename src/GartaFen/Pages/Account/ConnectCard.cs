/*
 * Routable Blazor page that lists the user's linked bank accounts, adds a new one and removes one.
 * BuildRenderTree draws a fixed header, then either the linked-account list or the add-account
 * form depending on tab_one, followed by a delete-confirmation modal and a PopupNotification that
 * shows Content. On first render OnAfterRenderAsync imports two JavaScript modules and loads the
 * bank list and the user's accounts through the injected api. Later click handlers call api,
 * reload lbs and open modals by element id through the dev.js module's openModal function. Every
 * handler that touches tt.Value therefore depends on that first-render import having finished.
 */
#pragma warning disable 1591

namespace GartaFen.Pages.Account
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using Microsoft.JSInterop;
    using GartaFen.Data;
    using GartaFen.Data.Model.Response;
    #nullable restore
    /// <summary>
    /// The page renders inside the LayoutNonHeadNonFooter layout instead of the app's default
    /// layout, and the route attribute below maps it to the "/lien-ket-the" address.
    /// </summary>
    [global::Microsoft.AspNetCore.Components.LayoutAttribute(typeof(global::GartaFen.Shared.LayoutNonHeadNonFooter))]
    [global::Microsoft.AspNetCore.Components.RouteAttribute("/lien-ket-the")]
    public class ConnectCard : global::Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        /// <summary>
        /// Rebuilds the whole page tree on every render from the current field values. The integer
        /// passed to each builder call is a fixed sequence number for that source position, which
        /// Blazor uses to diff one render against the next. Numbers may repeat inside a loop, since
        /// each iteration is the same source position. They must stay unique and in increasing
        /// order across positions.
        /// </summary>
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // Adds a style element to the page that rounds the corners of the .template-select
            // bank dropdown built in the form branch.
            __builder.AddMarkupContent(0, "<style>\r\n    .template-select {\r\n        border-radius: 8px;\r\n    }\r\n</style>\r\n");
            // Outer page wrapper. It stays open across both branches and is closed only after the
            // if/else, just before the confirmation modal.
            __builder.OpenElement(1, "div");
            __builder.AddAttribute(2, "class", "main main-spacing screen-extend");
            // Fixed, full-width header with a back arrow and a second link. Both lead to "/vi".
            // The header's elements are all closed before the tab_one branch starts.
            __builder.OpenElement(3, "div");
            __builder.AddAttribute(4, "class", "section-header bg-white position-fixed top-0 start-0 end-0 zi-10 w-100");
            __builder.OpenElement(5, "div");
            __builder.AddAttribute(6, "class", "header-inner");
            __builder.OpenElement(7, "div");
            __builder.AddAttribute(8, "class", "container");
            __builder.OpenElement(9, "div");
            __builder.AddAttribute(10, "class", "vstack");
            __builder.OpenElement(11, "div");
            __builder.AddAttribute(12, "class", "header-inner_title pt-3 pb-2 heading-2 hstack gap-2");
            __builder.OpenElement(13, "a");
            __builder.AddAttribute(14, "href", "/vi");
            __builder.AddAttribute(15, "class", "hstack align-items-center justify-content-center");
            __builder.AddMarkupContent(16, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M15.7071 5.29289C16.0976 5.68342 16.0976 6.31658 15.7071 6.70711L10.4142 12L15.7071 17.2929C16.0976 17.6834 16.0976 18.3166 15.7071 18.7071C15.3166 19.0976 14.6834 19.0976 14.2929 18.7071L8.29289 12.7071C7.90237 12.3166 7.90237 11.6834 8.29289 11.2929L14.2929 5.29289C14.6834 4.90237 15.3166 4.90237 15.7071 5.29289Z\" fill=\"#191E24\"></path></svg>");
            __builder.CloseElement();
            __builder.AddMarkupContent(17, "\r\n                        Liên kết thẻ\r\n                        ");
            __builder.OpenElement(18, "div");
            __builder.AddAttribute(19, "class", "header-inner_buttons ms-auto hstack align-items-center justify-content-end gap-2");
            __builder.OpenElement(20, "a");
            __builder.AddAttribute(21, "href", "/vi");
            __builder.AddAttribute(22, "class", "button-reset heading-6 text-black fw-normal");
            __builder.AddMarkupContent(23, "\r\n                                Ví ELVINEX\r\n                            ");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
#nullable restore
#line 10 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
     // tab_one picks the view: true shows the linked-account list and false shows the add-account
     // form. It starts true, is flipped by ChangeView, and is set back to true after a successful
     // insert.
     if (tab_one)
    {

#line default
#line hidden
#nullable disable
            __builder.OpenElement(24, "div");
            __builder.AddAttribute(25, "class", "extend-inner");
            __builder.OpenElement(26, "div");
            __builder.AddAttribute(27, "class", "container");
            __builder.OpenElement(28, "div");
            __builder.AddAttribute(29, "class", "extend-wrapper mt-2 vstack gap-3");
            __builder.OpenElement(30, "div");
            __builder.AddAttribute(31, "class", "extend-list bg-white");
            __builder.OpenElement(32, "div");
            __builder.AddAttribute(33, "class", "extend-list_collapse");
            __builder.OpenElement(34, "div");
            __builder.AddAttribute(35, "class", "extend-list_collapse__inner border-top-0");
            __builder.OpenElement(36, "div");
            __builder.AddAttribute(37, "class", "extend-list_item");
            __builder.OpenElement(38, "div");
            __builder.AddAttribute(39, "class", "vstack gap-15px");
            __builder.AddMarkupContent(40, "<div class=\"text-black fw-normal hstack align-items-center gap-3 heading-4\">\r\n                                            Liên kết thẻ để nạp rút tiền nhanh chóng hơn.\r\n                                        </div>\r\n                                        ");
            __builder.OpenElement(41, "a");
            __builder.AddAttribute(42, "href", "javascript:;");
            // The "add card" tile switches to the form view. Its href of "javascript:;" keeps the
            // browser from navigating, so only this Blazor handler runs.
            __builder.AddAttribute(43, "onclick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 24 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                           () => {ChangeView(false);}

#line default
#line hidden
#nullable disable
            ));
            __builder.AddAttribute(44, "class", "bank-linked position-relative p-4 vstack gap-2 primary-color heading-3 align-items-center");
            __builder.AddMarkupContent(45, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"30\" height=\"25\" viewBox=\"0 0 30 25\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M0.666016 7.83203C0.666016 7.27975 1.11373 6.83203 1.66602 6.83203H16.9993C17.5516 6.83203 17.9993 7.27975 17.9993 7.83203C17.9993 8.38432 17.5516 8.83203 16.9993 8.83203H1.66602C1.11373 8.83203 0.666016 8.38432 0.666016 7.83203Z\" fill=\"#076007\"></path>\r\n                                                <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6 18.5C6 17.9477 6.44772 17.5 7 17.5H9.66667C10.219 17.5 10.6667 17.9477 10.6667 18.5C10.6667 19.0523 10.219 19.5 9.66667 19.5H7C6.44772 19.5 6 19.0523 6 18.5Z\" fill=\"#076007\"></path>\r\n                                                <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M12 18.5C12 17.9477 12.4477 17.5 13 17.5H18.3333C18.8856 17.5 19.3333 17.9477 19.3333 18.5C19.3333 19.0523 18.8856 19.5 18.3333 19.5H13C12.4477 19.5 12 19.0523 12 18.5Z\" fill=\"#076007\"></path>\r\n                                                <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M3.55411 3.04878C2.98736 3.60915 2.66602 4.67425 2.66602 7.01935V17.9794C2.66602 20.3245 2.98736 21.3895 3.55411 21.9499C4.1248 22.5142 5.21136 22.8327 7.58602 22.8327H22.4127C24.7873 22.8327 25.8739 22.5142 26.4446 21.9499C27.0113 21.3895 27.3327 20.3245 27.3327 17.9794V12.5393C27.3327 11.9871 27.7804 11.5393 28.3327 11.5393C28.885 11.5393 29.3327 11.9871 29.3327 12.5393V17.9794C29.3327 20.3143 29.0607 22.1758 27.8508 23.3721C26.6448 24.5645 24.7714 24.8327 22.4127 24.8327H7.58602C5.22734 24.8327 3.3539 24.5645 2.14792 23.3721C0.938006 22.1758 0.666016 20.3142 0.666016 17.9794V7.01935C0.666016 4.68445 0.938006 2.82288 2.14792 1.62658C3.3539 0.434182 5.22734 0.166016 7.58602 0.166016H16.9993C17.5516 0.166016 17.9993 0.613731 17.9993 1.16602C17.9993 1.7183 17.5516 2.16602 16.9993 2.16602H7.58602C5.21136 2.16602 4.1248 2.48452 3.55411 3.04878Z\" fill=\"#076007\"></path>\r\n                                                <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M20 4.83203C20 4.27975 20.4477 3.83203 21 3.83203H28.3333C28.8856 3.83203 29.3333 4.27975 29.3333 4.83203C29.3333 5.38432 28.8856 5.83203 28.3333 5.83203H21C20.4477 5.83203 20 5.38432 20 4.83203Z\" fill=\"#076007\"></path>\r\n                                                <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M24.666 0.166016C25.2183 0.166016 25.666 0.613731 25.666 1.16602V8.49935C25.666 9.05163 25.2183 9.49935 24.666 9.49935C24.1137 9.49935 23.666 9.05163 23.666 8.49935V1.16602C23.666 0.613731 24.1137 0.166016 24.666 0.166016Z\" fill=\"#076007\"></path></svg>\r\n                                            Thêm thẻ\r\n                                        ");
            __builder.CloseElement();
            __builder.AddMarkupContent(46, "\r\n                                        ");
            __builder.OpenElement(47, "div");
            __builder.AddAttribute(48, "class", "vstack gap-15px");
            __builder.AddMarkupContent(49, "<div class=\"primary-color heading-4\">\r\n                                                Thẻ đã liên kết\r\n                                            </div>");
#nullable restore
#line 44 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                  // Emits one card per linked account. lbs starts as
                                                  // an empty list, so until the first-render load
                                                  // finishes, the section shows only its heading.
                                                  foreach (var item in lbs)
                                                {

#line default
#line hidden
#nullable disable
            __builder.OpenElement(50, "div");
            __builder.AddAttribute(51, "class", "row");
            __builder.OpenElement(52, "div");
            __builder.AddAttribute(53, "class", "col-12");
            __builder.OpenElement(54, "div");
            __builder.AddAttribute(55, "class", "bank-link p-3 is-active hstack align-items-start gap-2");
            __builder.AddMarkupContent(56, "<div class=\"flex-shrink-0\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"25\" viewBox=\"0 0 25 25\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M20.0058 4.00471L4.00586 4.02541C2.349 4.02756 1.0076 5.37244 1.00974 7.02929L1.01117 8.12929L23.0111 8.10082L23.0097 7.00082C23.0076 5.34397 21.6627 4.00256 20.0058 4.00471ZM1.02268 17.0293L1.01349 9.92929L23.0135 9.90082L23.0227 17.0008C23.0248 18.6577 21.6834 20.0026 20.0265 20.0047L4.02656 20.0254C2.36971 20.0275 1.02483 18.6861 1.02268 17.0293ZM13.0189 14.1138C12.5219 14.1144 12.1194 14.5179 12.1201 15.0149C12.1207 15.512 12.5242 15.9144 13.0212 15.9138L18.0212 15.9073C18.5183 15.9066 18.9207 15.5032 18.9201 15.0061C18.9194 14.5091 18.516 14.1066 18.0189 14.1073L13.0189 14.1138Z\" fill=\"#444444\"></path></svg></div>\r\n                                                            ");
            __builder.OpenElement(57, "div");
            __builder.AddAttribute(58, "class", "vstack gap-5px");
            __builder.OpenElement(59, "div");
            __builder.AddAttribute(60, "class", "heading-4 text-uppercase");
            // AddContent writes the bank name as encoded text, not markup. The holder name and
            // account number below are written the same way.
            __builder.AddContent(61, 
#nullable restore
#line 58 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                                                      item.BankName

#line default
#line hidden
#nullable disable
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(62, "\r\n                                                                ");
            __builder.OpenElement(63, "div");
            __builder.AddAttribute(64, "class", "heading-4 text-uppercase");
            __builder.AddContent(65, 
#nullable restore
#line 61 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                                                        item.FullName

#line default
#line hidden
#nullable disable
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(66, "\r\n                                                                ");
            __builder.OpenElement(67, "div");
            __builder.AddAttribute(68, "class", "heading-5");
            __builder.AddContent(69, 
#nullable restore
#line 64 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                          item.NumberBank

#line default
#line hidden
#nullable disable
            );
            __builder.AddMarkupContent(70, "\r\n                                                                    ");
            __builder.OpenElement(71, "button");
            // Each button's lambda captures the current item. The foreach variable is fresh per
            // iteration, so every button passes the ID of its own row, not the ID of the last one.
            __builder.AddAttribute(72, "onclick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 66 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                                                      async() => await Confirm_Delete_BankAccount(item.ID)

#line default
#line hidden
#nullable disable
            ));
            __builder.AddAttribute(73, "type", "button");
            __builder.AddAttribute(74, "class", "button-theme button-outline_orange");
            __builder.AddMarkupContent(75, "\r\n                                                                        Xóa thẻ\r\n                                                                    ");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
#nullable restore
#line 70 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                }

#line default
#line hidden
#nullable disable
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
#nullable restore
#line 74 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
    }
    else
    {

#line default
#line hidden
#nullable disable
            __builder.OpenElement(76, "div");
            __builder.AddAttribute(77, "class", "extend-inner");
            __builder.OpenElement(78, "div");
            __builder.AddAttribute(79, "class", "container");
            __builder.OpenElement(80, "div");
            __builder.AddAttribute(81, "class", "extend-wrapper mt-2 vstack gap-3");
            __builder.OpenElement(82, "div");
            __builder.AddAttribute(83, "class", "extend-list bg-white");
            __builder.OpenElement(84, "div");
            __builder.AddAttribute(85, "class", "extend-list_collapse");
            __builder.OpenElement(86, "div");
            __builder.AddAttribute(87, "class", "extend-list_collapse__inner border-top-0");
            __builder.OpenElement(88, "div");
            __builder.AddAttribute(89, "class", "extend-list_item");
            __builder.OpenElement(90, "div");
            __builder.AddAttribute(91, "class", "vstack gap-15px");
            __builder.AddMarkupContent(92, "<div class=\"text-black fw-normal hstack align-items-center gap-3 heading-4\">\r\n                                            Nhập thông tin thẻ của bạn\r\n                                        </div>\r\n                                        ");
            __builder.OpenElement(93, "div");
            __builder.AddAttribute(94, "class", "user-form pt-0");
            __builder.OpenElement(95, "div");
            __builder.AddAttribute(96, "class", "vstack gap-15px");
            __builder.OpenElement(97, "div");
            __builder.AddAttribute(98, "class", "user-form_item vstack gap-10px");
            __builder.AddMarkupContent(99, "<label for class=\"user-form_item__label primary-color fw-bold heading-5\">\r\n                                                        Ngân hàng\r\n                                                    </label>\r\n                                                    ");
            __builder.OpenElement(100, "div");
            // isShow adds "is-show" in front of the fixed classes, so the dropdown's open state
            // comes only from the Show toggle wired on the element just inside.
            __builder.AddAttribute(101, "class", (
#nullable restore
#line 91 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                          isShow ? "is-show" : ""

#line default
#line hidden
#nullable disable
            ) + " template-select position-relative w-100 bg-white");
            __builder.OpenElement(102, "div");
            __builder.AddAttribute(103, "onclick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 92 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                           () => Show()

#line default
#line hidden
#nullable disable
            ));
            __builder.AddAttribute(104, "class", "template-select_call heading-4 fw-normal p-2 gap-2 hstack justify-content-between");
            __builder.OpenElement(105, "span");
            // Shows the chosen bank's name. Before any choice, and after a successful save, it
            // shows the placeholder text held in BankName.
            __builder.AddContent(106, 
#nullable restore
#line 94 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                               BankName

#line default
#line hidden
#nullable disable
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(107, "\r\n                                                            ");
            __builder.AddMarkupContent(108, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M5.29289 8.29289C5.68342 7.90237 6.31658 7.90237 6.70711 8.29289L12 13.5858L17.2929 8.29289C17.6834 7.90237 18.3166 7.90237 18.7071 8.29289C19.0976 8.68342 19.0976 9.31658 18.7071 9.70711L12.7071 15.7071C12.3166 16.0976 11.6834 16.0976 11.2929 15.7071L5.29289 9.70711C4.90237 9.31658 4.90237 8.68342 5.29289 8.29289Z\" fill=\"#191E24\"></path></svg>");
            __builder.CloseElement();
            __builder.AddMarkupContent(109, "\r\n                                                        ");
            __builder.OpenElement(110, "div");
            __builder.AddAttribute(111, "class", "template-select_list template-select_dropdown hstack gap-2 flex-wrap");
#nullable restore
#line 100 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                // banks starts as a non-null empty list, so this
                                                // guard only matters if api.Get_BankList returns
                                                // null. In that case the dropdown renders with no
                                                // options.
                                                if (banks != null)
                                                    foreach (var item in banks)
                                                    {

#line default
#line hidden
#nullable disable
            __builder.OpenElement(112, "button");
            __builder.AddAttribute(113, "type", "button");
            // Each option passes its own bank ID to ChoiceBank, which stores it as the selected
            // bank and closes the dropdown.
            __builder.AddAttribute(114, "onclick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 102 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                                                                           () => ChoiceBank(item.ID)

#line default
#line hidden
#nullable disable
            ));
            // The option whose ID matches the number in BankID gets "is-active". With BankID "0",
            // no option is highlighted unless a bank has ID 0.
            __builder.AddAttribute(115, "class", (
#nullable restore
#line 102 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                                                                                                            GartaFen.Const.Extensions.ToInt(BankID)==item.ID? "is-active" : ""

#line default
#line hidden
#nullable disable
            ) + " template-select_list--item template-select_dropdown--choose");
            __builder.AddContent(116, 
#nullable restore
#line 102 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                                                                                                                                                                         item.BankName

#line default
#line hidden
#nullable disable
            );
            __builder.CloseElement();
#nullable restore
#line 103 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                    }

#line default
#line hidden
#nullable disable
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(117, "\r\n                                                ");
            __builder.OpenElement(118, "div");
            __builder.AddAttribute(119, "class", "user-form_item vstack gap-10px");
            __builder.AddMarkupContent(120, "<label for class=\"user-form_item__label primary-color fw-bold heading-5\">\r\n                                                        Số tài khoản\r\n                                                    </label>\r\n                                                    ");
            __builder.OpenElement(121, "input");
            __builder.AddAttribute(122, "type", "text");
            __builder.AddAttribute(123, "class", "user-form_item__input");
            __builder.AddAttribute(124, "placeholder", "Nhập số tài khoản");
            // The input shows the current Number. The binder below writes the typed text back into
            // Number on the onchange event, that is when the field is committed, not on every
            // keystroke.
            __builder.AddAttribute(125, "value", 
#nullable restore
#line 123 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                                                                        Number

#line default
#line hidden
#nullable disable
            );
            __builder.AddAttribute(126, "onchange", global::Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => Number = __value, Number));
            // Tells the renderer the browser itself updates the value attribute. This stops
            // Blazor's diff from overwriting what the user is typing.
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(127, "\r\n                                                ");
            __builder.OpenElement(128, "div");
            __builder.AddAttribute(129, "class", "user-form_item vstack gap-10px");
            __builder.AddMarkupContent(130, "<label for class=\"user-form_item__label primary-color fw-bold heading-5\">\r\n                                                        Chủ tài khoản\r\n                                                    </label>\r\n                                                    ");
            __builder.OpenElement(131, "input");
            __builder.AddAttribute(132, "type", "text");
            __builder.AddAttribute(133, "class", "user-form_item__input");
            __builder.AddAttribute(134, "placeholder", "Nhập tên chủ tài khoản");
            __builder.AddAttribute(135, "value", 
#nullable restore
#line 131 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                                                                                Name

#line default
#line hidden
#nullable disable
            );
            // Same binding pattern as the account-number field, here writing into Name.
            __builder.AddAttribute(136, "onchange", global::Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => Name = __value, Name));
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(137, "\r\n                                                ");
            __builder.OpenElement(138, "div");
            __builder.AddAttribute(139, "class", "hstack gap-3 align-items-center justify-content-center");
            __builder.OpenElement(140, "button");
            // Saving runs Insert_BankAccount, which validates the fields, calls the api and opens
            // a result modal through JavaScript.
            __builder.AddAttribute(141, "onclick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 137 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                      () => Insert_BankAccount()

#line default
#line hidden
#nullable disable
            ));
            __builder.AddAttribute(142, "type", "button");
            // These Bootstrap attributes also toggle the element with id modal-otp on the same
            // click, independently of the Blazor handler and of its result.
            __builder.AddAttribute(143, "data-bs-toggle", "modal");
            __builder.AddAttribute(144, "data-bs-target", "#modal-otp");
            __builder.AddAttribute(145, "class", "button-theme button-gradient_green flex-fill");
            __builder.AddMarkupContent(146, "\r\n                                                        Lưu thẻ\r\n                                                    ");
            __builder.CloseElement();
            __builder.AddMarkupContent(147, "\r\n                                                    ");
            __builder.OpenElement(148, "a");
            __builder.AddAttribute(149, "href", "javascript:;");
            // Cancel returns to the list view. The form fields are not cleared here, so a partly
            // filled form reappears when the user comes back.
            __builder.AddAttribute(150, "onclick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 141 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                                                       () => {ChangeView(true);}

#line default
#line hidden
#nullable disable
            ));
            __builder.AddAttribute(151, "class", "button-theme button-outline_green flex-fill");
            __builder.AddMarkupContent(152, "\r\n                                                        Huỷ\r\n                                                    ");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
#nullable restore
#line 146 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
    }

#line default
#line hidden
#nullable disable
            __builder.CloseElement();
            __builder.AddMarkupContent(153, "\r\n");
            __builder.OpenElement(154, "div");
            // Delete-confirmation modal. The static backdrop and disabled keyboard mean it can't
            // be closed by clicking outside or pressing Escape, only by its two buttons.
            // Confirm_Delete_BankAccount opens it through JavaScript.
            __builder.AddAttribute(155, "class", "modal modal-bottom fade modal-notification");
            __builder.AddAttribute(156, "id", "modal-confirm");
            __builder.AddAttribute(157, "data-bs-backdrop", "static");
            __builder.AddAttribute(158, "data-bs-keyboard", "false");
            __builder.OpenElement(159, "div");
            __builder.AddAttribute(160, "class", "modal-dialog modal-dialog-centered");
            __builder.OpenElement(161, "div");
            __builder.AddAttribute(162, "class", "modal-content border-0");
            __builder.OpenElement(163, "div");
            __builder.AddAttribute(164, "class", "modal-body bg-white");
            __builder.OpenElement(165, "div");
            __builder.AddAttribute(166, "class", "vstack align-items-center justify-content-center gap-15px");
            __builder.AddMarkupContent(167, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M39.2466 8.8208H18.7533C12.7841 8.8208 7.95081 13.6783 7.95081 19.6233V42.3641C7.95081 48.3091 12.8083 53.1666 18.7533 53.1666H39.2225C45.1916 53.1666 50.025 48.3091 50.025 42.3641V19.6233C50.0491 13.6541 45.1916 8.8208 39.2466 8.8208Z\" fill=\"#FF4545\"></path>\r\n                        <path d=\"M34.6791 4.8335H23.3208C20.8075 4.8335 18.7533 6.8635 18.7533 9.37683V11.6485C18.7533 14.1618 20.7833 16.1918 23.2966 16.1918H34.6791C37.1925 16.1918 39.2225 14.1618 39.2225 11.6485V9.37683C39.2466 6.8635 37.1925 4.8335 34.6791 4.8335Z\" fill=\"#FF4545\"></path>\r\n                        <path d=\"M35.1142 37.7485L31.61 34.2443L34.9934 30.861C35.6942 30.1601 35.6942 29.0001 34.9934 28.2993C34.2925 27.5985 33.1325 27.5985 32.4317 28.2993L29.0484 31.6826L25.5442 28.1785C24.8434 27.4776 23.6834 27.4776 22.9825 28.1785C22.2817 28.8793 22.2817 30.0393 22.9825 30.7401L26.4867 34.2443L22.8859 37.8451C22.185 38.546 22.185 39.706 22.8859 40.4068C23.2484 40.7693 23.7075 40.9385 24.1667 40.9385C24.6259 40.9385 25.085 40.7693 25.4475 40.4068L29.0484 36.806L32.5525 40.3101C32.915 40.6726 33.3742 40.8418 33.8334 40.8418C34.2925 40.8418 34.7517 40.6726 35.1142 40.3101C35.815 39.6093 35.815 38.4735 35.1142 37.7485Z\" fill=\"#FF4545\"></path></svg>\r\n                    ");
            __builder.AddMarkupContent(168, "<div class=\"heading-3 text-black text-center\">\r\n                        Xóa liên kết thẻ này?\r\n                    </div>\r\n                    ");
            __builder.OpenElement(169, "div");
            __builder.AddAttribute(170, "class", "text-center hstack gap-2 w-100");
            __builder.OpenElement(171, "button");
            // Confirming deletes the account whose ID Confirm_Delete_BankAccount stored in
            // DeleteID. data-bs-dismiss closes the modal straight away, before the api call
            // finishes.
            __builder.AddAttribute(172, "onclick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 208 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                      () => Delete_BankAccount()

#line default
#line hidden
#nullable disable
            ));
            __builder.AddAttribute(173, "type", "button");
            __builder.AddAttribute(174, "data-bs-dismiss", "modal");
            __builder.AddAttribute(175, "class", "button-theme button-gradient_green flex-fill w-50");
            __builder.AddMarkupContent(176, "\r\n                            Xác nhận\r\n                        ");
            __builder.CloseElement();
            __builder.AddMarkupContent(177, "\r\n                        ");
            // Close only dismisses the modal. DeleteID keeps its value, but the next delete button
            // overwrites it before the modal can open again.
            __builder.AddMarkupContent(178, "<button type=\"button\" data-bs-dismiss=\"modal\" class=\"button-theme button-outline_green flex-fill w-50\">\r\n                            Đóng\r\n                        </button>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(179, "\r\n");
            // The shared notification popup receives Content as a parameter, so each render after
            // a handler sets Content passes the new message down.
            __builder.OpenComponent<global::GartaFen.Shared.Component.PopupNotification>(180);
            __builder.AddComponentParameter(181, "Content", 
#nullable restore
#line 226 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
                                 Content

#line default
#line hidden
#nullable disable
            );
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
#nullable restore
#line 1 "D:\Lập Trình Ứng Dụng\GartaFen_New\GartaFen\Pages\Account\ConnectCard.razor"
       
    /// <summary>
    /// Backend service for bank data. Every load, insert and delete in this page goes through it.
    /// </summary>
    [Inject]
    private IServices api { get; set; }
    /// <summary>
    /// Bank options for the dropdown. It starts empty, so the form works before the first-render
    /// load completes.
    /// </summary>
    List<BankModel> banks = new List<BankModel>();
    /// <summary>
    /// The user's linked accounts shown in the list. Get_AccountBank replaces it after every
    /// successful insert or delete.
    /// </summary>
    List<AccountBankModel> lbs = new List<AccountBankModel>();
    /// <summary>
    /// After first render this holds the imported /dev.js module. Insert, confirm and delete call
    /// its openModal through tt.Value.
    /// </summary>
    Lazy<IJSObjectReference> tt = new Lazy<IJSObjectReference>();
    /// <summary>
    /// Holds the imported /theme/assets/js/app.js module. Importing an ES module runs its top-level
    /// code in the page.
    /// </summary>
    Lazy<IJSObjectReference> file = new Lazy<IJSObjectReference>();
    /// <summary>
    /// View switch read at the top of the render tree: true for the list, false for the add form.
    /// </summary>
    bool tab_one = true;
    /// <summary>
    /// Message text for the notification popup, set just before a success or failure modal is
    /// opened.
    /// </summary>
    string Content = "";
    /// <summary>
    /// Sets the view flag and requests a render. That render shows the list for true and the form
    /// for false.
    /// </summary>
    void ChangeView(bool view)
    {
        tab_one = view;
        StateHasChanged();
    }
    /// <summary>
    /// JavaScript interop is not available until the component has rendered, so the module imports
    /// and initial data load happen here. The firstRender check limits them to one run per page
    /// instance.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            var securityinfo = await Microsoft.Maui.Storage.SecureStorage.GetAsync("session");

            // Dynamic import returns a module reference. It is wrapped in a Lazy that already
            // holds the value, so tt.Value later just returns this reference.
            tt = new Lazy<IJSObjectReference>(await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js"));
            file = new Lazy<IJSObjectReference>(await JS.InvokeAsync<IJSObjectReference>("import", "/theme/assets/js/app.js"));

            // Loads the bank list, then the user's accounts, one after the other. Changes made
            // after a render don't trigger another one, so StateHasChanged below is needed to show
            // the loaded data.
            var _banks = await api.Get_BankList(); banks = _banks;
            await Get_AccountBank();
            StateHasChanged();
        }
    }
    /// <summary>
    /// Replaces lbs with a fresh list from the api. It does not re-render, so each caller triggers
    /// a render itself afterwards.
    /// </summary>
    async Task Get_AccountBank()
    {
        var _lb = await api.Get_AccountBank(); lbs = _lb;
    }
    //Đăng ký tài khoản ngan hàng
    string BankID = "0";
    string Number = "";
    string Name = "";
    bool btn_Loading = false;
    /// <summary>
    /// Dropdown label. It holds the placeholder until ChoiceBank sets a real name, and
    /// Insert_BankAccount restores the placeholder after a successful save.
    /// </summary>
    string BankName = "Chọn Ngân Hàng";
    /// <summary>
    /// Choosing ID 7 sets BankID to "7" and looks up that bank's name in banks. IDs only come from
    /// the rendered banks list, so the lookup finds a match. Closing isShow hides the dropdown on
    /// the render Blazor performs after the click handler.
    /// </summary>
    async Task ChoiceBank(int ID)
    {
        BankID = ID + "";
        BankName = banks.Where(n => n.ID == ID).FirstOrDefault().BankName;
        isShow = false;
    }
    /// <summary>
    /// Validates the three form fields, sends them to the api and reports the result through
    /// Content and a modal. The same steps refresh the list and reset the form when the save
    /// succeeds.
    /// </summary>
    async Task Insert_BankAccount()
    {
        btn_Loading = true;
        // All three must hold: a bank chosen (BankID above 0), a non-empty account number and a
        // non-empty holder name. Otherwise the else branch shows a failure message without calling
        // the api.
        if (GartaFen.Const.Extensions.ToInt(BankID) > 0 && !String.IsNullOrEmpty(Number) && !String.IsNullOrEmpty(Name))
        {
            // BankID only ever holds "0" or digits written by ChoiceBank, and "0" was excluded
            // above, so int.Parse yields the chosen bank's ID.
            var br = await api.Insert_BankUser(int.Parse(BankID), Number, Name);
            if (br)
            {
                // The list is reloaded before switching back to it, so the newly saved account
                // appears in the view shown next.
                await Get_AccountBank();
                tab_one = true;
                // Clears the form to its starting state: no bank, empty fields and the placeholder
                // label, ready for the next entry.
                Number = Name = "";
                BankID = "0"; BankName = "Chọn Ngân Hàng";
                Content = "Thành công";
                await tt.Value.InvokeVoidAsync("openModal", "modal-success");
                StateHasChanged();
            }
            else
            {
                // On failure the render runs before openModal, so PopupNotification already holds
                // the new message when the modal is shown. The form is kept for a retry.
                Content = "Không thành công, vui lòng thử lại";
                StateHasChanged();
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }
        }
        else
        {
            // Shown when any field is missing. No api call is made in this case.
            Content = "Vui lòng nhập đủ thông tin";
            StateHasChanged();
            await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
        }
        // Runs on every path through the method, after the api call and modal have finished.
        btn_Loading = false;
        StateHasChanged();
    }
    //Xóa tài khoản ngân hàng
    int DeleteID;
    /// <summary>
    /// Stores the row's ID for Delete_BankAccount and then opens the confirmation modal. The ID is
    /// stored before the modal opens, so the Confirm button always finds the row that was clicked.
    /// </summary>
    async Task Confirm_Delete_BankAccount(int ID)
    {
        DeleteID = ID;
        StateHasChanged();
        await tt.Value.InvokeVoidAsync("openModal", "modal-confirm");
    }
    /// <summary>
    /// Deletes the account stored in DeleteID. On success it reloads the list. On failure it keeps
    /// the list and shows a failure modal.
    /// </summary>
    async Task Delete_BankAccount()
    {
        var _br = await api.Delete_BankUser(DeleteID);
        if (_br)
        {
            // Reloading from the api, rather than removing the row locally, keeps lbs matching the
            // server.
            await Get_AccountBank();
        }
        else
{
            // Content is set before openModal, but the render comes only afterwards at the end of
            // the method, so the popup can briefly show its previous text.
            Content = "Không thành công, vui lòng thử lại";
            await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
        }
        StateHasChanged();
    }
    bool isShow;
    /// <summary>
    /// Flips the dropdown's open state. The render it requests adds or removes "is-show" on the
    /// bank selector.
    /// </summary>
    void Show()
    {
        isShow = !isShow;
        StateHasChanged();
    }
    [Inject]
    IJSRuntime JsRuntime { get; set; }
    /// <summary>
    /// JavaScript runtime used in OnAfterRenderAsync to import the two modules that the handlers
    /// rely on.
    /// </summary>
    [Inject]
    IJSRuntime JS { get; set; }

#line default
#line hidden
#nullable disable
    }
}
#pragma warning restore 1591

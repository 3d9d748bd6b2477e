/*
 * Renders a two-step password reset page. Step one takes an account name and calls
 * api.ForgotPassword. Step two takes the account name again, a code, a new password and its
 * repeat, then calls api.ChangePassword. The int field tab picks which heading and body
 * BuildRenderTree emits, and ChangeTab is the only shown code that changes it. Each handler
 * reports its result by putting a message in Content and calling openModal through the tt
 * JavaScript module, which OnAfterRenderAsync imports on first render, so the handlers rely on
 * that import having finished.
 */
#pragma warning disable 1591

namespace GartaFen.Pages
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using Microsoft.JSInterop;
    using Microsoft.Maui.Storage;
    using GartaFen.Data;
    using GartaFen.Data.Model.Request;
    
    #nullable restore
    /// <summary>
    /// Emptylayout wraps the page, and the route attribute maps the path "/quen-mat-khau" to this
    /// component so the router can reach it.
    /// </summary>
    [global::Microsoft.AspNetCore.Components.LayoutAttribute(typeof(global::GartaFen.Shared.Emptylayout))]
    [global::Microsoft.AspNetCore.Components.RouteAttribute("/quen-mat-khau")]
    public class ForgotPassword : global::Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        /// <summary>
        /// Emits the page as a flat run of render frames, and every Open call is matched by a Close
        /// in the same branch. Each integer sequence number stays fixed for its source position, so
        /// the renderer's diff can pair frames between renders. The branches use separate ranges
        /// (7–12, 13–19 and 20–26 for the heading), so a tab switch replaces those frames instead
        /// of patching them. It reads tab, isLoading, UserName, model and Content, and a change to
        /// any of them shows only after a re-render.
        /// </summary>
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // The style element is placed inside the page markup, so its rules apply to the whole
            // document while this page is rendered and go away when it is left. That includes the
            // white body background.
            __builder.AddMarkupContent(0, "<style>\r\n    .account-form .account-form_item .account-form_item__number {\r\n        border: 2px solid #77a7d730;\r\n    }\r\n\r\n    body {\r\n        background: #FFF;\r\n    }\r\n    /*\r\n                                .gradient-orange{\r\n                                    padding-bottom: 60px !important;\r\n                                }*/\r\n</style>\r\n");
            __builder.OpenElement(1, "div");
            __builder.AddAttribute(2, "class", "screen-register gradient-orange");
            __builder.OpenElement(3, "div");
            __builder.AddAttribute(4, "class", "register-wrapper vstack transition-default hidden-bg position-relative");
            __builder.OpenElement(5, "div");
            __builder.AddAttribute(6, "class", "register-heading vstack gap-5px");
            
                 // Heading branch. Tab 1 shows a link to "/", tab 2 shows a back button that
                 // returns to tab 1, and any other value shows a back button that goes to tab 2.
                 if (tab == 1)
                {

                     __builder.OpenElement(7, "div");
            __builder.AddAttribute(8, "class", "register-heading_title");
            __builder.OpenElement(9, "a");
            __builder.AddAttribute(10, "href", "/");
            __builder.AddAttribute(11, "class", "button-reset text-white hstack align-items-center");
            // AddMarkupContent inserts static HTML as one frame that the renderer does not diff
            // inside, so the inline SVG and the label text here cannot be tied to fields.
            __builder.AddMarkupContent(12, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"32\" height=\"33\" viewBox=\"0 0 32 33\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M20.9428 7.55715C21.4635 8.07785 21.4635 8.92207 20.9428 9.44277L13.8856 16.5L20.9428 23.5572C21.4635 24.0779 21.4635 24.9221 20.9428 25.4428C20.4221 25.9635 19.5779 25.9635 19.0572 25.4428L11.0572 17.4428C10.5365 16.9221 10.5365 16.0778 11.0572 15.5572L19.0572 7.55715C19.5779 7.03645 20.4221 7.03645 20.9428 7.55715Z\" fill=\"white\"></path></svg>\r\n                            Quên mật khẩu?\r\n                        ");
            __builder.CloseElement();
            __builder.CloseElement();
            
                }
                else if (tab == 2)
                {

                     __builder.OpenElement(13, "div");
            __builder.AddAttribute(14, "class", "register-heading_title");
            __builder.OpenElement(15, "button");
            __builder.AddAttribute(16, "type", "button");
            // EventCallback.Factory.Create with this as receiver makes the component re-render
            // after the lambda runs. ChangeTab also calls StateHasChanged itself.
            __builder.AddAttribute(17, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
                                            () => ChangeTab(1)

#nullable disable
            ));
            __builder.AddAttribute(18, "class", "button-reset text-white hstack align-items-center");
            __builder.AddMarkupContent(19, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"32\" height=\"33\" viewBox=\"0 0 32 33\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M20.9428 7.55715C21.4635 8.07785 21.4635 8.92207 20.9428 9.44277L13.8856 16.5L20.9428 23.5572C21.4635 24.0779 21.4635 24.9221 20.9428 25.4428C20.4221 25.9635 19.5779 25.9635 19.0572 25.4428L11.0572 17.4428C10.5365 16.9221 10.5365 16.0778 11.0572 15.5572L19.0572 7.55715C19.5779 7.03645 20.4221 7.03645 20.9428 7.55715Z\" fill=\"white\"></path></svg>\r\n                            Quay lại\r\n                        ");
            __builder.CloseElement();
            __builder.CloseElement();
            
                }
                else
                {

                     __builder.OpenElement(20, "div");
            __builder.AddAttribute(21, "class", "register-heading_title");
            __builder.OpenElement(22, "button");
            __builder.AddAttribute(23, "type", "button");
            __builder.AddAttribute(24, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
                                            () => ChangeTab(2)

#nullable disable
            ));
            __builder.AddAttribute(25, "class", "button-reset text-white hstack align-items-center");
            __builder.AddMarkupContent(26, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"32\" height=\"33\" viewBox=\"0 0 32 33\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M20.9428 7.55715C21.4635 8.07785 21.4635 8.92207 20.9428 9.44277L13.8856 16.5L20.9428 23.5572C21.4635 24.0779 21.4635 24.9221 20.9428 25.4428C20.4221 25.9635 19.5779 25.9635 19.0572 25.4428L11.0572 17.4428C10.5365 16.9221 10.5365 16.0778 11.0572 15.5572L19.0572 7.55715C19.5779 7.03645 20.4221 7.03645 20.9428 7.55715Z\" fill=\"white\"></path></svg>\r\n                            Quay lại\r\n                        ");
            __builder.CloseElement();
            __builder.CloseElement();
            
                }

            // Closes the register-heading div opened at sequence 5. Each heading branch above
            // opens and closes its own elements, so the nesting stays balanced whichever branch
            // ran.
            __builder.CloseElement();
            
                 // Body branch. Tab 1 renders the account form and tab 2 renders the code and
                 // new-password EditForm. For any other tab value no body is emitted, only the
                 // heading.
                 if (tab == 1)
                {

            __builder.OpenElement(27, "div");
            __builder.AddAttribute(28, "class", "register-body mt-auto vstack gap-30px position-relative zi-2 bg-white");
            __builder.AddMarkupContent(29, "<div class=\"register-body_title fw-normal heading-4\">\r\n                    Vui lòng nhập tài khoản đăng nhập của bạn\r\n                </div>\r\n                ");
            // The button inside this form is type="button", so clicking it does not submit the
            // form. HandleLogin runs from that button's onclick instead.
            __builder.OpenElement(30, "form");
            __builder.OpenElement(31, "div");
            __builder.AddAttribute(32, "class", "vstack gap-30px");
            __builder.OpenElement(33, "div");
            __builder.AddAttribute(34, "class", "account-form vstack gap-20px");
            __builder.OpenElement(35, "div");
            __builder.AddAttribute(36, "class", "flex-fill account-form_item");
            __builder.OpenElement(37, "input");
            __builder.AddAttribute(38, "type", "text");
            __builder.AddAttribute(39, "placeholder", "tài khoản");
            __builder.AddAttribute(40, "class", "account-form_item__input");
            // The input shows UserName formatted by BindConverter and is refreshed from the field
            // on each render.
            __builder.AddAttribute(41, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(
#nullable restore
                                                                           UserName

#nullable disable
            ));
            // The binder is wired to onchange, not oninput, so UserName is updated when the
            // browser fires change (typically when the field loses focus), not on each keystroke.
            // Clicking the button moves focus first, so the typed name is stored before
            // HandleLogin reads it.
            __builder.AddAttribute(42, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, 
#nullable restore
                                                                                                                      __value => UserName = __value, UserName, global::System.Globalization.CultureInfo.InvariantCulture));
            // Tells the renderer that the onchange handler updates the value attribute. The
            // renderer then keeps its record of the DOM value in step with what was typed and does
            // not overwrite it on the next render.
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(43, "\r\n                                ");
            __builder.AddMarkupContent(44, "<label class=\"account-form_item__label\" for=\"inputExample1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M12.01 6.97998C10.6057 6.97998 9.47998 8.1127 9.47998 9.50998C9.47998 10.8588 10.5336 11.9585 11.8686 12.0284C11.9614 12.0208 12.0604 12.0202 12.1565 12.0285C13.4797 11.9657 14.5312 10.866 14.54 9.50786C14.5396 9.10233 14.4401 8.71735 14.2692 8.37539C14.0839 8.00491 14.2341 7.5544 14.6046 7.36916C14.9751 7.18392 15.4256 7.33409 15.6108 7.70457C15.8795 8.24202 16.04 8.85629 16.04 9.50998V9.51422H16.04C16.0277 11.6788 14.325 13.4679 12.1513 13.5297C12.1097 13.5309 12.0681 13.5286 12.0269 13.5229C12.0267 13.5229 12.0265 13.5228 12.0263 13.5228C12.0237 13.5227 12.0194 13.5225 12.0137 13.5225C12.0014 13.5225 11.9901 13.5233 11.983 13.5242C11.9437 13.5291 11.904 13.5309 11.8644 13.5295C9.70159 13.4558 7.97998 11.6854 7.97998 9.50998C7.97998 7.28726 9.77428 5.47998 12.01 5.47998C12.4242 5.47998 12.76 5.81577 12.76 6.22998C12.76 6.64419 12.4242 6.97998 12.01 6.97998Z\" fill=\"#ADB4BB\"></path>\r\n                                        <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.44686 17.4236C6.67666 17.9423 6.24615 18.5359 6.07839 19.1001C7.68458 20.4451 9.74374 21.2501 12 21.2501C14.2563 21.2501 16.3154 20.4451 17.9216 19.1001C17.7538 18.5357 17.323 17.9418 16.5521 17.4228C15.3419 16.6134 13.6963 16.1851 12.0075 16.1851C10.3195 16.1851 8.66811 16.613 7.44686 17.4236ZM12.0075 14.6851C13.9234 14.6851 15.8774 15.1666 17.3871 16.1767L17.3887 16.1778C18.5914 16.9871 19.3565 18.0855 19.4858 19.3007C19.511 19.5376 19.4222 19.7723 19.2465 19.9332C17.3338 21.6847 14.7949 22.7501 12 22.7501C9.20512 22.7501 6.66625 21.6847 4.7535 19.9332C4.57784 19.7723 4.48903 19.5376 4.51422 19.3007C4.6435 18.0855 5.40865 16.9871 6.61131 16.1778L6.61504 16.1753L6.61504 16.1753C8.1336 15.1666 10.0914 14.6851 12.0075 14.6851Z\" fill=\"#ADB4BB\"></path>\r\n                                        <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.66385 2.16533C8.99055 1.57209 10.4649 1.25 12 1.25C17.9342 1.25 22.75 6.06579 22.75 12C22.75 17.9342 17.9342 22.75 12 22.75C6.06579 22.75 1.25 17.9342 1.25 12C1.25 9.5809 2.0568 7.34452 3.39957 5.55058C3.64778 5.21897 4.11782 5.15136 4.44942 5.39957C4.78103 5.64778 4.84864 6.11782 4.60043 6.44942C3.4432 7.99548 2.75 9.9191 2.75 12C2.75 17.1058 6.89421 21.25 12 21.25C17.1058 21.25 21.25 17.1058 21.25 12C21.25 6.89421 17.1058 2.75 12 2.75C10.6751 2.75 9.40945 3.02791 8.27615 3.53467C7.89802 3.70375 7.45441 3.53428 7.28533 3.15615C7.11625 2.77802 7.28572 2.33441 7.66385 2.16533Z\" fill=\"#ADB4BB\"></path></svg></label>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(45, "\r\n                        ");
            __builder.OpenElement(46, "div");
            __builder.AddAttribute(47, "class", "hstack align-items-center justify-content-center");
            __builder.OpenElement(48, "div");
            __builder.AddAttribute(49, "class", "d-flex align-items-center flex-fill");
            
                                 // While isLoading is true, the clickable button is replaced by
                                 // static markup with no handler, so a second click during
                                 // api.ForgotPassword does nothing. The swap appears because the
                                 // event callback re-renders once when HandleLogin first yields at
                                 // its await, and again when its task completes.
                                 if (!isLoading)
                                {

            __builder.OpenElement(50, "button");
            __builder.AddAttribute(51, "type", "button");
            __builder.AddAttribute(52, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
                                             () => HandleLogin()

#nullable disable
            ));
            __builder.AddAttribute(53, "class", "button-theme button-gradient_green w-100");
            __builder.AddMarkupContent(54, "\r\n                                        Tiếp tục\r\n                                    ");
            __builder.CloseElement();
            
                                }
                                else
                                {

            // Inert copy of the continue button with a spinning SVG and no onclick, shown only
            // while a request is running.
            __builder.AddMarkupContent(55, "<button type=\"button\" class=\"button-theme button-gradient_green w-100 animated-rotate\">\r\n                                        Tiếp tục\r\n                                        <svg xmlns=\"http://www.w3.org/2000/svg\" x=\"0px\" y=\"0px\" fill=\"#ffffff\" width=\"18px\" height=\"18px\" viewBox=\"0 0 456.817 456.817\"><path d=\"M109.641,324.332c-11.423,0-21.13,3.997-29.125,11.991c-7.992,8.001-11.991,17.706-11.991,29.129\r\n\t\t\t                                c0,11.424,3.996,21.129,11.991,29.13c7.998,7.994,17.705,11.991,29.125,11.991c11.231,0,20.889-3.997,28.98-11.991\r\n\t\t\t                                c8.088-7.991,12.132-17.706,12.132-29.13c0-11.423-4.043-21.121-12.132-29.129C130.529,328.336,120.872,324.332,109.641,324.332z\"></path>\r\n                                            <path d=\"M100.505,237.542c0-12.562-4.471-23.313-13.418-32.267c-8.946-8.946-19.702-13.418-32.264-13.418\r\n\t\t\t                                c-12.563,0-23.317,4.473-32.264,13.418c-8.945,8.947-13.417,19.701-13.417,32.267c0,12.56,4.471,23.309,13.417,32.258\r\n\t\t\t                                c8.947,8.949,19.701,13.422,32.264,13.422c12.562,0,23.318-4.473,32.264-13.422C96.034,260.857,100.505,250.102,100.505,237.542z\"></path>\r\n                                            <path d=\"M365.454,132.48c6.276,0,11.662-2.24,16.129-6.711c4.473-4.475,6.714-9.854,6.714-16.134\r\n\t\t\t                                c0-6.283-2.241-11.658-6.714-16.13c-4.47-4.475-9.853-6.711-16.129-6.711c-6.283,0-11.663,2.24-16.136,6.711\r\n\t\t\t                                c-4.47,4.473-6.707,9.847-6.707,16.13s2.237,11.659,6.707,16.134C353.791,130.244,359.171,132.48,365.454,132.48z\"></path>\r\n                                            <path d=\"M109.644,59.388c-13.897,0-25.745,4.902-35.548,14.703c-9.804,9.801-14.703,21.65-14.703,35.544\r\n\t\t\t                                c0,13.899,4.899,25.743,14.703,35.548c9.806,9.804,21.654,14.705,35.548,14.705s25.743-4.904,35.544-14.705\r\n\t\t\t                                c9.801-9.805,14.703-21.652,14.703-35.548c0-13.894-4.902-25.743-14.703-35.544C135.387,64.29,123.538,59.388,109.644,59.388z\"></path>\r\n                                            <path d=\"M439.684,218.125c-5.328-5.33-11.799-7.992-19.41-7.992c-7.618,0-14.089,2.662-19.417,7.992\r\n\t\t\t                                c-5.325,5.33-7.987,11.803-7.987,19.421c0,7.61,2.662,14.092,7.987,19.41c5.331,5.332,11.799,7.994,19.417,7.994\r\n\t\t\t                                c7.611,0,14.086-2.662,19.41-7.994c5.332-5.324,7.991-11.8,7.991-19.41C447.675,229.932,445.02,223.458,439.684,218.125z\"></path>\r\n                                            <path d=\"M365.454,333.473c-8.761,0-16.279,3.138-22.562,9.421c-6.276,6.276-9.418,13.798-9.418,22.559\r\n\t\t\t                                c0,8.754,3.142,16.276,9.418,22.56c6.283,6.282,13.802,9.417,22.562,9.417c8.754,0,16.272-3.141,22.555-9.417\r\n\t\t\t                                c6.283-6.283,9.422-13.802,9.422-22.56c0-8.761-3.139-16.275-9.422-22.559C381.727,336.61,374.208,333.473,365.454,333.473z\"></path>\r\n                                            <path d=\"M237.547,383.717c-10.088,0-18.702,3.576-25.844,10.715c-7.135,7.139-10.705,15.748-10.705,25.837\r\n\t\t\t                                s3.566,18.699,10.705,25.837c7.142,7.139,15.752,10.712,25.844,10.712c10.089,0,18.699-3.573,25.838-10.712\r\n\t\t\t                                c7.139-7.138,10.708-15.748,10.708-25.837s-3.569-18.698-10.708-25.837S247.636,383.717,237.547,383.717z\"></path>\r\n                                            <path d=\"M237.547,0c-15.225,0-28.174,5.327-38.834,15.986c-10.657,10.66-15.986,23.606-15.986,38.832\r\n\t\t\t                                c0,15.227,5.327,28.167,15.986,38.828c10.66,10.657,23.606,15.987,38.834,15.987c15.232,0,28.172-5.327,38.828-15.987\r\n\t\t\t                                c10.656-10.656,15.985-23.601,15.985-38.828c0-15.225-5.329-28.168-15.985-38.832C265.719,5.33,252.779,0,237.547,0z\"></path></svg></button>");
            
                                }

            // These five Close calls end, innermost first, the d-flex div (48), the hstack div
            // (46), the vstack div (31), the form (30) and the register-body div (27).
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            
                }
                else if (tab == 2)
                {

            // Tab 2 body. It is rendered only after HandleLogin got true from api.ForgotPassword
            // and called ChangeTab(2).
            __builder.OpenElement(56, "div");
            __builder.AddAttribute(57, "class", "register-body mt-auto vstack gap-30px position-relative zi-2 bg-white");
            // The title text mentions a six-digit code, but VerifyCode checks the code only for
            // being non-empty and applies no length or digit check.
            __builder.AddMarkupContent(58, "<div class=\"register-body_title fw-normal heading-4\">\r\n                    Một mã code gồm <span class=\"primary-color fw-bold\">6 chữ số</span> vừa được gửi đến\r\n                    email của bạn. Kiểm tra email\r\n                </div>\r\n                ");
            // The EditForm is built through TypeInference.CreateEditForm_0 with model as its Model
            // and VerifyCode as OnValidSubmit. Submitting runs VerifyCode only after the form's
            // EditContext reports valid. The child-content lambda receives that EditContext and
            // writes its frames with a second builder, __builder2.
            __Blazor.GartaFen.Pages.ForgotPassword.TypeInference.CreateEditForm_0(__builder, 59, 60, 
#nullable restore
                         model

#nullable disable
            , 61, Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Forms.EditContext>(this, 
#nullable restore
                                                      VerifyCode

#nullable disable
            ), 62, (Microsoft.AspNetCore.Components.Forms.EditContext context) => __builder2 => {
                __builder2.OpenElement(63, "div");
                __builder2.AddAttribute(64, "class", "vstack gap-30px");
                __builder2.OpenElement(65, "div");
                __builder2.AddAttribute(66, "class", "account-form vstack gap-30px");
                __builder2.OpenElement(67, "div");
                __builder2.AddAttribute(68, "class", "flex-fill account-form_item");
                // model.UserName is a separate field from the UserName typed on tab 1, and nothing
                // shown copies one into the other, so the account is typed again here.
                // CreateInferred infers the value type from the setter. The expression () =>
                // model.UserName gives the EditContext a field identity to track edits against.
                __Blazor.GartaFen.Pages.ForgotPassword.TypeInference.CreateInputText_1(__builder2, 69, 70, "Tài khoản của bạn", 71, "account-form_item__input", 72, "text", 73, 
#nullable restore
                                          model.UserName

#nullable disable
                , 74, Microsoft.AspNetCore.Components.EventCallback.Factory.CreateInferred(this, __value => model.UserName = __value, model.UserName), 75, () => model.UserName);
                __builder2.AddMarkupContent(76, "\r\n                                ");
                __builder2.AddMarkupContent(77, "<label class=\"account-form_item__label\" for=\"inputExample1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M12.01 6.97998C10.6057 6.97998 9.47998 8.1127 9.47998 9.50998C9.47998 10.8588 10.5336 11.9585 11.8686 12.0284C11.9614 12.0208 12.0604 12.0202 12.1565 12.0285C13.4797 11.9657 14.5312 10.866 14.54 9.50786C14.5396 9.10233 14.4401 8.71735 14.2692 8.37539C14.0839 8.00491 14.2341 7.5544 14.6046 7.36916C14.9751 7.18392 15.4256 7.33409 15.6108 7.70457C15.8795 8.24202 16.04 8.85629 16.04 9.50998V9.51422H16.04C16.0277 11.6788 14.325 13.4679 12.1513 13.5297C12.1097 13.5309 12.0681 13.5286 12.0269 13.5229C12.0267 13.5229 12.0265 13.5228 12.0263 13.5228C12.0237 13.5227 12.0194 13.5225 12.0137 13.5225C12.0014 13.5225 11.9901 13.5233 11.983 13.5242C11.9437 13.5291 11.904 13.5309 11.8644 13.5295C9.70159 13.4558 7.97998 11.6854 7.97998 9.50998C7.97998 7.28726 9.77428 5.47998 12.01 5.47998C12.4242 5.47998 12.76 5.81577 12.76 6.22998C12.76 6.64419 12.4242 6.97998 12.01 6.97998Z\" fill=\"#ADB4BB\"></path>\r\n                                        <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.44686 17.4236C6.67666 17.9423 6.24615 18.5359 6.07839 19.1001C7.68458 20.4451 9.74374 21.2501 12 21.2501C14.2563 21.2501 16.3154 20.4451 17.9216 19.1001C17.7538 18.5357 17.323 17.9418 16.5521 17.4228C15.3419 16.6134 13.6963 16.1851 12.0075 16.1851C10.3195 16.1851 8.66811 16.613 7.44686 17.4236ZM12.0075 14.6851C13.9234 14.6851 15.8774 15.1666 17.3871 16.1767L17.3887 16.1778C18.5914 16.9871 19.3565 18.0855 19.4858 19.3007C19.511 19.5376 19.4222 19.7723 19.2465 19.9332C17.3338 21.6847 14.7949 22.7501 12 22.7501C9.20512 22.7501 6.66625 21.6847 4.7535 19.9332C4.57784 19.7723 4.48903 19.5376 4.51422 19.3007C4.6435 18.0855 5.40865 16.9871 6.61131 16.1778L6.61504 16.1753L6.61504 16.1753C8.1336 15.1666 10.0914 14.6851 12.0075 14.6851Z\" fill=\"#ADB4BB\"></path>\r\n                                        <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.66385 2.16533C8.99055 1.57209 10.4649 1.25 12 1.25C17.9342 1.25 22.75 6.06579 22.75 12C22.75 17.9342 17.9342 22.75 12 22.75C6.06579 22.75 1.25 17.9342 1.25 12C1.25 9.5809 2.0568 7.34452 3.39957 5.55058C3.64778 5.21897 4.11782 5.15136 4.44942 5.39957C4.78103 5.64778 4.84864 6.11782 4.60043 6.44942C3.4432 7.99548 2.75 9.9191 2.75 12C2.75 17.1058 6.89421 21.25 12 21.25C17.1058 21.25 21.25 17.1058 21.25 12C21.25 6.89421 17.1058 2.75 12 2.75C10.6751 2.75 9.40945 3.02791 8.27615 3.53467C7.89802 3.70375 7.45441 3.53428 7.28533 3.15615C7.11625 2.77802 7.28572 2.33441 7.66385 2.16533Z\" fill=\"#ADB4BB\"></path></svg></label>");
                __builder2.CloseElement();
                __builder2.AddMarkupContent(78, "\r\n                            ");
                __builder2.OpenElement(79, "div");
                __builder2.AddAttribute(80, "class", "flex-fill account-form_item");
                // The code field is a plain text input bound to model.Code in the same way as the
                // account field, so any characters are accepted.
                __Blazor.GartaFen.Pages.ForgotPassword.TypeInference.CreateInputText_1(__builder2, 81, 82, "Mã Code", 83, "account-form_item__input", 84, "text", 85, 
#nullable restore
                                          model.Code

#nullable disable
                , 86, Microsoft.AspNetCore.Components.EventCallback.Factory.CreateInferred(this, __value => model.Code = __value, model.Code), 87, () => model.Code);
                __builder2.AddMarkupContent(88, "\r\n                                ");
                __builder2.AddMarkupContent(89, "<label class=\"account-form_item__label\" for=\"inputExample1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" fill=\"currentColor\" class=\"bi bi-code-slash\" viewBox=\"0 0 16 16\"><path d=\"M10.478 1.647a.5.5 0 1 0-.956-.294l-4 13a.5.5 0 0 0 .956.294l4-13zM4.854 4.146a.5.5 0 0 1 0 .708L1.707 8l3.147 3.146a.5.5 0 0 1-.708.708l-3.5-3.5a.5.5 0 0 1 0-.708l3.5-3.5a.5.5 0 0 1 .708 0zm6.292 0a.5.5 0 0 0 0 .708L14.293 8l-3.147 3.146a.5.5 0 0 0 .708.708l3.5-3.5a.5.5 0 0 0 0-.708l-3.5-3.5a.5.5 0 0 0-.708 0z\"></path></svg></label>");
                __builder2.CloseElement();
                __builder2.AddMarkupContent(90, "\r\n                            ");
                __builder2.OpenElement(91, "div");
                __builder2.AddAttribute(92, "class", "flex-fill account-form_item");
                // type "password" only masks what is typed in the browser. The value still binds
                // to model.Password as plain text and is sent with the whole model.
                __Blazor.GartaFen.Pages.ForgotPassword.TypeInference.CreateInputText_1(__builder2, 93, 94, "Mật khẩu", 95, "account-form_item__input", 96, "password", 97, 
#nullable restore
                                              model.Password

#nullable disable
                , 98, Microsoft.AspNetCore.Components.EventCallback.Factory.CreateInferred(this, __value => model.Password = __value, model.Password), 99, () => model.Password);
                __builder2.AddMarkupContent(100, "\r\n                                ");
                __builder2.AddMarkupContent(101, "<label class=\"account-form_item__label\" for=\"inputExample1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.70907 4.22924C7.00031 5.10912 6.75 6.38987 6.75 8V9.25127C6.83253 9.25041 6.91587 9.25 7 9.25H17C17.0841 9.25 17.1675 9.25041 17.25 9.25127V8C17.25 6.38987 16.9997 5.10912 16.2909 4.22924C15.6104 3.38439 14.3716 2.75 12 2.75C9.62836 2.75 8.38962 3.38439 7.70907 4.22924ZM18.75 9.33546V8C18.75 6.30013 18.5003 4.58088 17.4591 3.28826C16.3896 1.96061 14.6284 1.25 12 1.25C9.37164 1.25 7.61038 1.96061 6.54093 3.28826C5.49969 4.58088 5.25 6.30013 5.25 8V9.33546C4.08514 9.4711 3.14646 9.79288 2.46967 10.4697C1.48116 11.4582 1.25 13.0054 1.25 15V17C1.25 18.9946 1.48116 20.5418 2.46967 21.5303C3.45818 22.5188 5.00536 22.75 7 22.75H17C18.7629 22.75 20.1676 22.5719 21.1511 21.8566C21.4861 21.6129 21.5602 21.1439 21.3165 20.8089C21.0729 20.4739 20.6039 20.3998 20.2689 20.6434C19.7124 21.0481 18.7571 21.25 17 21.25H7C4.99464 21.25 4.04182 20.9812 3.53033 20.4697C3.01884 19.9582 2.75 19.0054 2.75 17V15C2.75 12.9946 3.01884 12.0418 3.53033 11.5303C4.04182 11.0188 4.99464 10.75 7 10.75H17C19.0054 10.75 19.9582 11.0188 20.4697 11.5303C20.9812 12.0418 21.25 12.9946 21.25 15V17C21.25 17.4142 21.5858 17.75 22 17.75C22.4142 17.75 22.75 17.4142 22.75 17V15C22.75 13.0054 22.5188 11.4582 21.5303 10.4697C20.8535 9.79288 19.9149 9.4711 18.75 9.33546Z\" fill=\"#ADB4BB\"></path>\r\n                                        <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.99451 16C6.99451 15.4477 7.44222 15 7.99451 15H8.00349C8.55577 15 9.00349 15.4477 9.00349 16C9.00349 16.5523 8.55577 17 8.00349 17H7.99451C7.44222 17 6.99451 16.5523 6.99451 16ZM10.9955 16C10.9955 15.4477 11.4432 15 11.9955 15H12.0045C12.5568 15 13.0045 15.4477 13.0045 16C13.0045 16.5523 12.5568 17 12.0045 17H11.9955C11.4432 17 10.9955 16.5523 10.9955 16ZM14.9965 16C14.9965 15.4477 15.4442 15 15.9965 15H16.0054C16.5577 15 17.0054 15.4477 17.0054 16C17.0054 16.5523 16.5577 17 16.0054 17H15.9965C15.4442 17 14.9965 16.5523 14.9965 16Z\" fill=\"#ADB4BB\"></path></svg></label>");
                __builder2.CloseElement();
                __builder2.AddMarkupContent(102, "\r\n                            ");
                __builder2.OpenElement(103, "div");
                __builder2.AddAttribute(104, "class", "flex-fill account-form_item");
                // RePassword is never sent on its own. VerifyCode uses it only to compare against
                // Password before calling the api.
                __Blazor.GartaFen.Pages.ForgotPassword.TypeInference.CreateInputText_1(__builder2, 105, 106, "Nhập lại mật khẩu", 107, "account-form_item__input", 108, "password", 109, 
#nullable restore
                                              model.RePassword

#nullable disable
                , 110, Microsoft.AspNetCore.Components.EventCallback.Factory.CreateInferred(this, __value => model.RePassword = __value, model.RePassword), 111, () => model.RePassword);
                __builder2.AddMarkupContent(112, "\r\n                                ");
                __builder2.AddMarkupContent(113, "<label class=\"account-form_item__label\" for=\"inputExample2\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.70907 4.22924C7.00031 5.10912 6.75 6.38987 6.75 8V9.25127C6.83253 9.25041 6.91587 9.25 7 9.25H17C17.0841 9.25 17.1675 9.25041 17.25 9.25127V8C17.25 6.38987 16.9997 5.10912 16.2909 4.22924C15.6104 3.38439 14.3716 2.75 12 2.75C9.62836 2.75 8.38962 3.38439 7.70907 4.22924ZM18.75 9.33546V8C18.75 6.30013 18.5003 4.58088 17.4591 3.28826C16.3896 1.96061 14.6284 1.25 12 1.25C9.37164 1.25 7.61038 1.96061 6.54093 3.28826C5.49969 4.58088 5.25 6.30013 5.25 8V9.33546C4.08514 9.4711 3.14646 9.79288 2.46967 10.4697C1.48116 11.4582 1.25 13.0054 1.25 15V17C1.25 18.9946 1.48116 20.5418 2.46967 21.5303C3.45818 22.5188 5.00536 22.75 7 22.75H17C18.7629 22.75 20.1676 22.5719 21.1511 21.8566C21.4861 21.6129 21.5602 21.1439 21.3165 20.8089C21.0729 20.4739 20.6039 20.3998 20.2689 20.6434C19.7124 21.0481 18.7571 21.25 17 21.25H7C4.99464 21.25 4.04182 20.9812 3.53033 20.4697C3.01884 19.9582 2.75 19.0054 2.75 17V15C2.75 12.9946 3.01884 12.0418 3.53033 11.5303C4.04182 11.0188 4.99464 10.75 7 10.75H17C19.0054 10.75 19.9582 11.0188 20.4697 11.5303C20.9812 12.0418 21.25 12.9946 21.25 15V17C21.25 17.4142 21.5858 17.75 22 17.75C22.4142 17.75 22.75 17.4142 22.75 17V15C22.75 13.0054 22.5188 11.4582 21.5303 10.4697C20.8535 9.79288 19.9149 9.4711 18.75 9.33546Z\" fill=\"#ADB4BB\"></path>\r\n                                        <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.99451 16C6.99451 15.4477 7.44222 15 7.99451 15H8.00349C8.55577 15 9.00349 15.4477 9.00349 16C9.00349 16.5523 8.55577 17 8.00349 17H7.99451C7.44222 17 6.99451 16.5523 6.99451 16ZM10.9955 16C10.9955 15.4477 11.4432 15 11.9955 15H12.0045C12.5568 15 13.0045 15.4477 13.0045 16C13.0045 16.5523 12.5568 17 12.0045 17H11.9955C11.4432 17 10.9955 16.5523 10.9955 16ZM14.9965 16C14.9965 15.4477 15.4442 15 15.9965 15H16.0054C16.5577 15 17.0054 15.4477 17.0054 16C17.0054 16.5523 16.5577 17 16.0054 17H15.9965C15.4442 17 14.9965 16.5523 14.9965 16Z\" fill=\"#ADB4BB\"></path></svg></label>");
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.AddMarkupContent(114, "\r\n                        ");
                __builder2.OpenElement(115, "div");
                __builder2.AddAttribute(116, "class", "vstack gap-20px align-items-center justify-content-center");
                __builder2.OpenElement(117, "div");
                __builder2.AddAttribute(118, "class", "d-flex align-items-center flex-fill w-100");
                
                                     // While isLoading is true, the submit button is swapped for a
                                     // type="button" copy, so clicking during api.ChangePassword
                                     // cannot submit the form again.
                                     if (!isLoading)
                                    {

                    // The only submit button in the EditForm. Pressing it starts validation, which
                    // leads to VerifyCode through OnValidSubmit.
                    __builder2.AddMarkupContent(119, "<button type=\"submit\" class=\"button-theme button-gradient_green w-100\">\r\n                                        Xác nhận\r\n                                    </button>");
                    
                    }
                    else
                    {

                    // Inert spinning copy of the confirm button, shown while VerifyCode awaits the
                    // api.
                    __builder2.AddMarkupContent(120, "<button type=\"button\" class=\"button-theme button-gradient_green w-100 animated-rotate\">\r\n                                        Xác nhận\r\n                                        <svg xmlns=\"http://www.w3.org/2000/svg\" x=\"0px\" y=\"0px\" fill=\"#ffffff\" width=\"18px\" height=\"18px\" viewBox=\"0 0 456.817 456.817\"><path d=\"M109.641,324.332c-11.423,0-21.13,3.997-29.125,11.991c-7.992,8.001-11.991,17.706-11.991,29.129\r\n\t\t\t                                c0,11.424,3.996,21.129,11.991,29.13c7.998,7.994,17.705,11.991,29.125,11.991c11.231,0,20.889-3.997,28.98-11.991\r\n\t\t\t                                c8.088-7.991,12.132-17.706,12.132-29.13c0-11.423-4.043-21.121-12.132-29.129C130.529,328.336,120.872,324.332,109.641,324.332z\"></path>\r\n                                            <path d=\"M100.505,237.542c0-12.562-4.471-23.313-13.418-32.267c-8.946-8.946-19.702-13.418-32.264-13.418\r\n\t\t\t                                c-12.563,0-23.317,4.473-32.264,13.418c-8.945,8.947-13.417,19.701-13.417,32.267c0,12.56,4.471,23.309,13.417,32.258\r\n\t\t\t                                c8.947,8.949,19.701,13.422,32.264,13.422c12.562,0,23.318-4.473,32.264-13.422C96.034,260.857,100.505,250.102,100.505,237.542z\"></path>\r\n                                            <path d=\"M365.454,132.48c6.276,0,11.662-2.24,16.129-6.711c4.473-4.475,6.714-9.854,6.714-16.134\r\n\t\t\t                                c0-6.283-2.241-11.658-6.714-16.13c-4.47-4.475-9.853-6.711-16.129-6.711c-6.283,0-11.663,2.24-16.136,6.711\r\n\t\t\t                                c-4.47,4.473-6.707,9.847-6.707,16.13s2.237,11.659,6.707,16.134C353.791,130.244,359.171,132.48,365.454,132.48z\"></path>\r\n                                            <path d=\"M109.644,59.388c-13.897,0-25.745,4.902-35.548,14.703c-9.804,9.801-14.703,21.65-14.703,35.544\r\n\t\t\t                                c0,13.899,4.899,25.743,14.703,35.548c9.806,9.804,21.654,14.705,35.548,14.705s25.743-4.904,35.544-14.705\r\n\t\t\t                                c9.801-9.805,14.703-21.652,14.703-35.548c0-13.894-4.902-25.743-14.703-35.544C135.387,64.29,123.538,59.388,109.644,59.388z\"></path>\r\n                                            <path d=\"M439.684,218.125c-5.328-5.33-11.799-7.992-19.41-7.992c-7.618,0-14.089,2.662-19.417,7.992\r\n\t\t\t                                c-5.325,5.33-7.987,11.803-7.987,19.421c0,7.61,2.662,14.092,7.987,19.41c5.331,5.332,11.799,7.994,19.417,7.994\r\n\t\t\t                                c7.611,0,14.086-2.662,19.41-7.994c5.332-5.324,7.991-11.8,7.991-19.41C447.675,229.932,445.02,223.458,439.684,218.125z\"></path>\r\n                                            <path d=\"M365.454,333.473c-8.761,0-16.279,3.138-22.562,9.421c-6.276,6.276-9.418,13.798-9.418,22.559\r\n\t\t\t                                c0,8.754,3.142,16.276,9.418,22.56c6.283,6.282,13.802,9.417,22.562,9.417c8.754,0,16.272-3.141,22.555-9.417\r\n\t\t\t                                c6.283-6.283,9.422-13.802,9.422-22.56c0-8.761-3.139-16.275-9.422-22.559C381.727,336.61,374.208,333.473,365.454,333.473z\"></path>\r\n                                            <path d=\"M237.547,383.717c-10.088,0-18.702,3.576-25.844,10.715c-7.135,7.139-10.705,15.748-10.705,25.837\r\n\t\t\t                                s3.566,18.699,10.705,25.837c7.142,7.139,15.752,10.712,25.844,10.712c10.089,0,18.699-3.573,25.838-10.712\r\n\t\t\t                                c7.139-7.138,10.708-15.748,10.708-25.837s-3.569-18.698-10.708-25.837S247.636,383.717,237.547,383.717z\"></path>\r\n                                            <path d=\"M237.547,0c-15.225,0-28.174,5.327-38.834,15.986c-10.657,10.66-15.986,23.606-15.986,38.832\r\n\t\t\t                                c0,15.227,5.327,28.167,15.986,38.828c10.66,10.657,23.606,15.987,38.834,15.987c15.232,0,28.172-5.327,38.828-15.987\r\n\t\t\t                                c10.656-10.656,15.985-23.601,15.985-38.828c0-15.225-5.329-28.168-15.985-38.832C265.719,5.33,252.779,0,237.547,0z\"></path></svg></button>");
                    
                                    }

                __builder2.CloseElement();
                __builder2.AddMarkupContent(121, "\r\n                            ");
                __builder2.OpenElement(122, "div");
                __builder2.AddAttribute(123, "class", "register-body_desc text-center fw-normal heading-4");
                // Static text above the resend link. It does not change with the result of any
                // request.
                __builder2.AddMarkupContent(124, "\r\n                                Đã gửi email. Hãy kiểm tra hộp đến hoặc\r\n                                hộp thư rác thư của bạn.<br>\r\n                                ");
                __builder2.OpenElement(125, "button");
                // The resend button is type="button" inside the EditForm, so clicking it calls
                // ReSend without submitting the form or running VerifyCode.
                __builder2.AddAttribute(126, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
                                            () => ReSend()

#nullable disable
                ));
                __builder2.AddAttribute(127, "type", "button");
                __builder2.AddAttribute(128, "class", "primary-color button-reset fw-bold");
                __builder2.AddMarkupContent(129, "\r\n                                    Yêu cầu gửi lại\r\n                                ");
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.CloseElement();
            }
            );
            // Closes the tab 2 register-body div opened at sequence 56. The EditForm component
            // itself was already closed inside CreateEditForm_0.
            __builder.CloseElement();
            
                }

            // These two Close calls end the register-wrapper div (3) and then the screen-register
            // div (1).
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(130, "\r\n");
            // The success modal sits outside the tab branches, so it is always in the markup
            // whatever tab is, and VerifyCode opens it by its id after a successful password
            // change.
            __builder.OpenElement(131, "div");
            __builder.AddAttribute(132, "class", "modal modal-bottom fade modal-notification");
            __builder.AddAttribute(133, "id", "modal-register");
            // A static backdrop and keyboard set to false stop a click outside or the Escape key
            // from closing the modal. Its button is the only way out.
            __builder.AddAttribute(134, "data-bs-backdrop", "static");
            __builder.AddAttribute(135, "data-bs-keyboard", "false");
            __builder.OpenElement(136, "div");
            __builder.AddAttribute(137, "class", "modal-dialog modal-dialog-centered");
            __builder.OpenElement(138, "div");
            __builder.AddAttribute(139, "class", "modal-content border-0");
            __builder.OpenElement(140, "div");
            __builder.AddAttribute(141, "class", "modal-body bg-white");
            __builder.OpenElement(142, "div");
            __builder.AddAttribute(143, "class", "vstack align-items-center justify-content-center gap-15px");
            __builder.AddMarkupContent(144, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M39.247 8.82031H18.7537C12.7845 8.82031 7.95117 13.6778 7.95117 19.6228V42.3636C7.95117 48.3086 12.8087 53.1661 18.7537 53.1661H39.2228C45.192 53.1661 50.0253 48.3086 50.0253 42.3636V19.6228C50.0495 13.6536 45.192 8.82031 39.247 8.82031Z\" fill=\"#1A8917\"></path>\r\n                        <path d=\"M34.6797 4.83398H23.3214C20.8081 4.83398 18.7539 6.86398 18.7539 9.37732V11.649C18.7539 14.1623 20.7839 16.1923 23.2972 16.1923H34.6797C37.1931 16.1923 39.2231 14.1623 39.2231 11.649V9.37732C39.2472 6.86398 37.1931 4.83398 34.6797 4.83398Z\" fill=\"#1A8917\"></path>\r\n                        <path d=\"M26.1248 40.9634C25.6657 40.9634 25.2065 40.7942 24.844 40.4317L21.219 36.8067C20.5182 36.1059 20.5182 34.9459 21.219 34.245C21.9198 33.5442 23.0798 33.5442 23.7807 34.245L26.1248 36.5892L34.5107 28.2034C35.2115 27.5025 36.3715 27.5025 37.0723 28.2034C37.7732 28.9042 37.7732 30.0642 37.0723 30.765L27.4057 40.4317C27.0673 40.7942 26.584 40.9634 26.1248 40.9634Z\" fill=\"#1A8917\"></path></svg>\r\n                    ");
            __builder.OpenElement(145, "div");
            __builder.AddAttribute(146, "class", "heading-3 text-black text-center");
            // AddContent writes Content as text, not as markup, so HTML in a message is shown
            // literally. A null or empty Content renders no text.
            __builder.AddContent(147, 
#nullable restore
                                         Content

#nullable disable
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(148, "\r\n                    ");
            __builder.OpenElement(149, "div");
            __builder.AddAttribute(150, "class", "text-center hstack gap-2 w-100");
            __builder.OpenElement(151, "button");
            __builder.AddAttribute(152, "type", "button");
            // The same button closes the modal through data-bs-dismiss and runs Login, which
            // navigates to "/".
            __builder.AddAttribute(153, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
                                            Login

#nullable disable
            ));
            __builder.AddAttribute(154, "data-bs-dismiss", "modal");
            __builder.AddAttribute(155, "class", "button-theme button-outline_green flex-fill w-50");
            __builder.AddMarkupContent(156, "\r\n                            Đăng nhập\r\n                        ");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(157, "\r\n");
            // PopupNotification is placed after all page content and gets the same Content string,
            // so it shows whatever message the last handler stored.
            __builder.OpenComponent<global::GartaFen.Shared.Component.PopupNotification>(158);
            // TypeCheck<string> requires Content to be a string at compile time before it is
            // passed as the component's Content parameter.
            __builder.AddComponentParameter(159, "Content", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(
#nullable restore
                                         Content

#nullable disable
            ));
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
#nullable restore
       
    /// <summary>
    /// Current step: 1 is account entry and 2 is code plus new password. Each new instance of the
    /// page starts at 1.
    /// </summary>
    int tab = 1;
    /// <summary>
    /// The last message a handler produced. It starts empty and is shared by the success modal and
    /// PopupNotification.
    /// </summary>
    string? Content { get; set; } = "";

    /// <summary>
    /// Sets the step and queues a render so BuildRenderTree emits the chosen tab's heading and
    /// body. The status value is stored as is, with no range check.
    /// </summary>
    void ChangeTab(int status)
    {
        tab = status;
        StateHasChanged();
    }

    /// <summary>
    /// JS runs the dynamic module imports in OnAfterRenderAsync. NavigationManager serves Login,
    /// and api carries both reset calls.
    /// </summary>
    [Inject]
    private IJSRuntime JS { get; set; }
    [Inject]
    private NavigationManager NavigationManager { get; set; }
    [Inject]
    IServices api { get; set; }


    /// <summary>
    /// Both Lazy fields start from the default constructor. OnAfterRenderAsync replaces them with
    /// wrappers built around already-imported module references, so Value then returns those
    /// modules. The handlers use tt.Value, so they depend on the first-render imports having
    /// finished.
    /// </summary>
    Lazy<IJSObjectReference> file = new();
    Lazy<IJSObjectReference> tt = new();

    /// <summary>
    /// JavaScript interop is used only after a render, and the firstRender guard makes the storage
    /// clearing and the imports run once per component instance.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // RemoveAll deletes every entry the app holds in MAUI secure storage, not just entries
            // for this page. Any other part of the app that reads secure storage finds it empty
            // after this page opens.
            SecureStorage.RemoveAll();
            // Importing through "import" loads the file as a JavaScript module and returns a
            // reference to it. The app.js module is used here only for handleScreenIntro.
            file = new(await JS.InvokeAsync<IJSObjectReference>("import", "/theme/assets/js/app.js"));
            // The dev.js module is the one every openModal call in this component goes through.
            tt = new(await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js"));
            // handleScreenIntro runs only after both imports have resolved, because each import is
            // awaited first.
            await file.Value.InvokeVoidAsync("handleScreenIntro");

            // Queues a render after the first-render work. That render reaches this method with
            // firstRender false, so the imports are not repeated.
            StateHasChanged();
        }
    }

 
    /// <summary>
    /// Account name typed on tab 1 and bound on change. ReSend reads it as well, even after the
    /// page has moved to tab 2.
    /// </summary>
    string UserName = "";
    /// <summary>
    /// Step one handler. An empty UserName shows a prompt through modal-fail without calling the
    /// api. A true result from ForgotPassword moves to tab 2, while a false result or any exception
    /// shows the same failure message. A name of only spaces is not empty, so it is sent as is.
    /// </summary>
    async Task HandleLogin()
    {

        // isLoading is set before the first await, so the render at that yield already shows the
        // spinner button.
        isLoading = true;
        try
        {

            if (!string.IsNullOrEmpty(UserName))
            {
                // ForgotPassword returns a task of bool. Only true advances the flow, and the page
                // waits for the result before deciding.
                if (await api.ForgotPassword(UserName))
                {
                    // Tab 2 is reached only here, after the server accepted the name. UserName
                    // keeps its value for ReSend.
                    ChangeTab(2);
                }
                else
                {
                    Content = "Không thành công, vui lòng thử lại";
                    await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                }
            }
            else
            {
                // The empty-name check happens on the client and shows its prompt through
                // modal-fail.
                Content = "Vui lòng nhập tài khoản của bạn";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }

        }
        catch (Exception ex)
        {
            // Any exception, from the api call or from an earlier openModal call, ends up here and
            // shows the generic failure message.
            Content = "Không thành công, vui lòng thử lại";
            await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
        }
        // Placed after the try/catch, so this line runs on the success, false and empty-name paths
        // as well as after a caught exception.
        isLoading = false;
    }
    /// <summary>
    /// The same instance receives all four InputText bindings, backs the EditForm, and is sent
    /// whole to api.ChangePassword.
    /// </summary>
    private VerifyChangePasswordModel model = new();
    /// <summary>
    /// Shared by both steps, so it swaps the tab 1 and tab 2 action buttons alike. ReSend leaves it
    /// unchanged.
    /// </summary>
    private bool isLoading = false;
    private bool isCheck = false;


    /// <summary>
    /// Step two handler. A password mismatch is checked first. Then UserName, Code and Password
    /// must all be non-empty before ChangePassword is called. For example, Password "abc" with
    /// RePassword "abd" shows the mismatch message, while both fields empty pass the mismatch
    /// check, fail the non-empty check, and the handler ends with no message.
    /// </summary>
    async Task VerifyCode()
    {
        isLoading = true;
        try
        {
            // String != compares by value, ordinally and with case sensitivity, so "Abc" and "abc"
            // count as a mismatch. RePassword needs no separate empty check because it equals
            // Password here.
            if (model.Password != model.RePassword)
            {
                Content = "Mật khẩu không trùng nhau";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }
            else if (!string.IsNullOrEmpty(model.UserName) && !string.IsNullOrEmpty(model.Code) && !string.IsNullOrEmpty(model.Password))
            {
                // Sends the whole model, including RePassword, and treats only true as success.
                if (await api.ChangePassword(model))
                {
                    Content = "Thành công";
                    // Success opens the modal-register dialog rendered on this page, whose only
                    // button leads to "/". The form keeps its values.
                    await tt.Value.InvokeVoidAsync("openModal", "modal-register");

                }
                else
                {
                    Content = "Không thành công, vui lòng thử lại";
                    // A false result keeps the user on tab 2 with the form values intact so they
                    // can retry.
                    await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                }
            }
        }
        catch (Exception E)
        {
            Content = "Không thành công, vui lòng thử lại";
            await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
        }
        // Placed after the try/catch, so it runs on the mismatch, silent and api paths as well as
        // after a caught exception.
        isLoading = false;
    }

    /// <summary>
    /// Navigates to "/" with forceLoad false and replace false, so routing stays client-side and
    /// adds a history entry.
    /// </summary>
    void Login()
    {
        NavigationManager.NavigateTo("/", false, false);
    }
    /// <summary>
    /// Sends the reset request again using the tab 1 UserName, not model.UserName. An empty
    /// UserName does nothing and shows no message. isLoading is left unchanged here, so the resend
    /// button stays clickable while the request runs.
    /// </summary>
    async Task ReSend()
    {
        try
        {

            if (!string.IsNullOrEmpty(UserName))
            {
                if (await api.ForgotPassword(UserName))
                {
                    Content = "Thành công. Vui lòng kiểm tra email của bạn";
                    // Unlike HandleLogin, success here opens modal-success and keeps the current
                    // tab.
                    await tt.Value.InvokeVoidAsync("openModal", "modal-success");
                }
                else
                {
                    Content = "Không thành công, vui lòng thử lại";
                    await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                }
            }

        }
        catch (Exception ex)
        {
            // Any exception from the api or from an earlier openModal call shows the generic
            // failure message.
            Content = "Không thành công, vui lòng thử lại";
            await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
        }
    }
#nullable disable
    }
}
namespace __Blazor.GartaFen.Pages.ForgotPassword
{
    /// <summary>
    /// Static helpers that open a component and add its attributes from typed parameters, so type
    /// arguments such as __TValue are inferred from the values passed. Callers pass every sequence
    /// number, which keeps the frames' numbering fixed per call site.
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// Opens an EditForm with Model passed as object, OnValidSubmit as the submit callback and
        /// ChildContent as a fragment that receives the form's EditContext, then closes it. The
        /// Open and Close calls sit inside this helper, so callers must not close the component
        /// themselves.
        /// </summary>
        public static void CreateEditForm_0(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.Object __arg0, int __seq1, global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Forms.EditContext> __arg1, int __seq2, global::Microsoft.AspNetCore.Components.RenderFragment<global::Microsoft.AspNetCore.Components.Forms.EditContext> __arg2)
        {
        __builder.OpenComponent<global::Microsoft.AspNetCore.Components.Forms.EditForm>(seq);
        __builder.AddAttribute(__seq0, "Model", __arg0);
        __builder.AddAttribute(__seq1, "OnValidSubmit", __arg1);
        __builder.AddAttribute(__seq2, "ChildContent", __arg2);
        __builder.CloseComponent();
        }
        /// <summary>
        /// Opens an InputText, whose value type is string, so each call site passes a string field
        /// and __TValue resolves to string. InputText does not declare placeholder, class or type
        /// as parameters, so they pass through as extra attributes onto the rendered input element.
        /// </summary>
        public static void CreateInputText_1<__TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.String __arg0, int __seq1, global::System.String __arg1, int __seq2, System.String __arg2, int __seq3, __TValue __arg3, int __seq4, global::Microsoft.AspNetCore.Components.EventCallback<__TValue> __arg4, int __seq5, global::System.Linq.Expressions.Expression<global::System.Func<__TValue>> __arg5)
        {
        __builder.OpenComponent<global::Microsoft.AspNetCore.Components.Forms.InputText>(seq);
        __builder.AddAttribute(__seq0, "placeholder", __arg0);
        __builder.AddAttribute(__seq1, "class", __arg1);
        __builder.AddAttribute(__seq2, "type", __arg2);
        // Value, ValueChanged and ValueExpression together form the two-way binding. InputText
        // reads its FieldIdentifier from ValueExpression and raises ValueChanged when the input's
        // change event fires.
        __builder.AddAttribute(__seq3, "Value", __arg3);
        __builder.AddAttribute(__seq4, "ValueChanged", __arg4);
        __builder.AddAttribute(__seq5, "ValueExpression", __arg5);
        __builder.CloseComponent();
        }
    }
}
#pragma warning restore 1591

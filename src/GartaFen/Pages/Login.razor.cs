/*
 * Login page at the root route, shown inside the empty layout and using MAUI storage to keep the
 * signed-in user across launches. On first render it reads a JSON user record from secure storage.
 * If that record deserializes and the account call confirms it, the user goes straight to the home
 * page. Otherwise storage is cleared, two JavaScript modules are imported, an intro routine runs
 * and the login form appears. The form's login button calls HandleLogin, which logs in, builds and
 * stores the session record, registers any saved push token and navigates home, or sets a popup
 * message and opens a modal through the dev.js module.
 */
using GartaFen.Const.Enum;
using GartaFen.Data;
using GartaFen.Data.Model;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;
using GartaFen.Shared;
using GartaFen.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.ComponentModel.Design;
using System.Threading.Tasks;
using static GartaFen.Data.Model.SessionApp;

namespace GartaFen.Pages
{
    [Layout(typeof(Emptylayout))]
    [Route("/")]
    public class Login : ComponentBase
    {
        /// <summary>
        /// Hand-written render tree for the page. The integer first argument of each builder call
        /// is a sequence id that Blazor's diffing uses to match output between renders, so ids must
        /// stay fixed per call site and ascending through the method, and must not be renumbered by
        /// branch.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The style block is emitted on every render, even while nonMember is false. Until
            // OnAfterRenderAsync decides what to do, the page is just this white background with
            // no form.
            builder.AddMarkupContent(0, "<style>\r\n    body {\r\n        background: #FFF;\r\n    }\r\n</style>");
            // The whole form and popup are gated on nonMember, which only becomes true once no
            // usable stored session is found. A returning user with a valid session is redirected
            // without the form ever appearing.
            if (nonMember)
            {
                builder.OpenElement(1, "div");
                builder.AddAttribute(2, "class", "screen-login");
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "login-wrapper vh-100 transition-default hidden-bg position-relative");
                builder.OpenElement(5, "div");
                builder.AddAttribute(6, "class", "login-background h-100 w-100 zi-1 vstack justify-content-center align-items-center pseudo transition-default");
                builder.AddAttribute(7, "style", "--bg: url('../images/background/background-intro.png');");
                builder.OpenElement(8, "div");
                builder.AddAttribute(9, "class", "login-form vstack gap-30px position-absolute bottom-0 start-0 end-0 zi-3 text-start w-100");
                builder.AddMarkupContent(10, "<div class=\"text-center login-form_logo\"><img src=\"/theme/assets/images/logo-text_ver_primary.png\" height=\"82\" width=\"216\" style=\"object-fit:cover;\"></div>\r\n                    ");
                builder.AddMarkupContent(11, "<div class=\"heading-1 primary-color\">\r\n                        Đăng nhập\r\n                    </div>\r\n                    ");

                builder.OpenElement(12, "form");
                // Adds an action attribute with no value; the form is never submitted, because the
                // login button below is type "button" and goes through HandleLogin instead.
                builder.AddAttribute(13, "action");
                builder.AddAttribute(14, "id", "formLoginExample");
                builder.OpenElement(15, "div");
                builder.AddAttribute(16, "class", "vstack gap-30px");
                builder.OpenElement(17, "div");
                builder.AddAttribute(18, "class", "login-form_wrapper account-form vstack gap-30px");

                builder.OpenElement(19, "div");
                builder.AddAttribute(20, "class", "flex-fill account-form_item");
                builder.OpenElement(21, "input");
                builder.AddAttribute(22, "type", "text");
                builder.AddAttribute(23, "placeholder", "Tài khoản");
                builder.AddAttribute(24, "class", "account-form_item__input");
                // Two-way binding by hand: the current User value is formatted into the value
                // attribute here, and the binder on the next line writes the input's text back
                // into User.
                builder.AddAttribute(25, "value", BindConverter.FormatValue(User));
                // The binder is attached to onchange, so User is updated when the browser fires
                // the change event, normally when the field loses focus, not on every keystroke.
                builder.AddAttribute(26, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => User = value, User));
                // Marks value as the attribute that the onchange event updates, so the renderer
                // can keep the DOM value and the bound property in step when they differ.
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.AddMarkupContent(27, "\r\n                                    ");
                builder.AddMarkupContent(28, "<label class=\"account-form_item__label\" for=\"inputExample1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M12.01 6.97998C10.6057 6.97998 9.47998 8.1127 9.47998 9.50998C9.47998 10.8588 10.5336 11.9585 11.8686 12.0284C11.9614 12.0208 12.0604 12.0202 12.1565 12.0285C13.4797 11.9657 14.5312 10.866 14.54 9.50786C14.5396 9.10233 14.4401 8.71735 14.2692 8.37539C14.0839 8.00491 14.2341 7.5544 14.6046 7.36916C14.9751 7.18392 15.4256 7.33409 15.6108 7.70457C15.8795 8.24202 16.04 8.85629 16.04 9.50998V9.51422H16.04C16.0277 11.6788 14.325 13.4679 12.1513 13.5297C12.1097 13.5309 12.0681 13.5286 12.0269 13.5229C12.0267 13.5229 12.0265 13.5228 12.0263 13.5228C12.0237 13.5227 12.0194 13.5225 12.0137 13.5225C12.0014 13.5225 11.9901 13.5233 11.983 13.5242C11.9437 13.5291 11.904 13.5309 11.8644 13.5295C9.70159 13.4558 7.97998 11.6854 7.97998 9.50998C7.97998 7.28726 9.77428 5.47998 12.01 5.47998C12.4242 5.47998 12.76 5.81577 12.76 6.22998C12.76 6.64419 12.4242 6.97998 12.01 6.97998Z\" fill=\"#ADB4BB\"></path>\r\n                                            <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.44686 17.4236C6.67666 17.9423 6.24615 18.5359 6.07839 19.1001C7.68458 20.4451 9.74374 21.2501 12 21.2501C14.2563 21.2501 16.3154 20.4451 17.9216 19.1001C17.7538 18.5357 17.323 17.9418 16.5521 17.4228C15.3419 16.6134 13.6963 16.1851 12.0075 16.1851C10.3195 16.1851 8.66811 16.613 7.44686 17.4236ZM12.0075 14.6851C13.9234 14.6851 15.8774 15.1666 17.3871 16.1767L17.3887 16.1778C18.5914 16.9871 19.3565 18.0855 19.4858 19.3007C19.511 19.5376 19.4222 19.7723 19.2465 19.9332C17.3338 21.6847 14.7949 22.7501 12 22.7501C9.20512 22.7501 6.66625 21.6847 4.7535 19.9332C4.57784 19.7723 4.48903 19.5376 4.51422 19.3007C4.6435 18.0855 5.40865 16.9871 6.61131 16.1778L6.61504 16.1753L6.61504 16.1753C8.1336 15.1666 10.0914 14.6851 12.0075 14.6851Z\" fill=\"#ADB4BB\"></path>\r\n                                            <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.66385 2.16533C8.99055 1.57209 10.4649 1.25 12 1.25C17.9342 1.25 22.75 6.06579 22.75 12C22.75 17.9342 17.9342 22.75 12 22.75C6.06579 22.75 1.25 17.9342 1.25 12C1.25 9.5809 2.0568 7.34452 3.39957 5.55058C3.64778 5.21897 4.11782 5.15136 4.44942 5.39957C4.78103 5.64778 4.84864 6.11782 4.60043 6.44942C3.4432 7.99548 2.75 9.9191 2.75 12C2.75 17.1058 6.89421 21.25 12 21.25C17.1058 21.25 21.25 17.1058 21.25 12C21.25 6.89421 17.1058 2.75 12 2.75C10.6751 2.75 9.40945 3.02791 8.27615 3.53467C7.89802 3.70375 7.45441 3.53428 7.28533 3.15615C7.11625 2.77802 7.28572 2.33441 7.66385 2.16533Z\" fill=\"#ADB4BB\"></path></svg></label>");
                builder.CloseElement();
                builder.AddMarkupContent(29, "\r\n                                ");

                builder.OpenElement(30, "div");
                builder.AddAttribute(31, "class", "flex-fill account-form_item");
                builder.OpenElement(32, "input");
                builder.AddAttribute(33, "type", "password");
                builder.AddAttribute(34, "placeholder", "Mật khẩu");
                builder.AddAttribute(35, "class", "account-form_item__input");
                // Same binding pattern as the account field, writing into Pass. The input type is
                // password, so the browser masks the text, but the value is still held in plain
                // form in the Pass property.
                builder.AddAttribute(36, "value", BindConverter.FormatValue(Pass));
                builder.AddAttribute(37, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => Pass = value, Pass));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.AddMarkupContent(38, "\r\n                                    ");
                builder.AddMarkupContent(39, "<label class=\"account-form_item__label\" for=\"inputExample2\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.70907 4.22924C7.00031 5.10912 6.75 6.38987 6.75 8V9.25127C6.83253 9.25041 6.91587 9.25 7 9.25H17C17.0841 9.25 17.1675 9.25041 17.25 9.25127V8C17.25 6.38987 16.9997 5.10912 16.2909 4.22924C15.6104 3.38439 14.3716 2.75 12 2.75C9.62836 2.75 8.38962 3.38439 7.70907 4.22924ZM18.75 9.33546V8C18.75 6.30013 18.5003 4.58088 17.4591 3.28826C16.3896 1.96061 14.6284 1.25 12 1.25C9.37164 1.25 7.61038 1.96061 6.54093 3.28826C5.49969 4.58088 5.25 6.30013 5.25 8V9.33546C4.08514 9.4711 3.14646 9.79288 2.46967 10.4697C1.48116 11.4582 1.25 13.0054 1.25 15V17C1.25 18.9946 1.48116 20.5418 2.46967 21.5303C3.45818 22.5188 5.00536 22.75 7 22.75H17C18.7629 22.75 20.1676 22.5719 21.1511 21.8566C21.4861 21.6129 21.5602 21.1439 21.3165 20.8089C21.0729 20.4739 20.6039 20.3998 20.2689 20.6434C19.7124 21.0481 18.7571 21.25 17 21.25H7C4.99464 21.25 4.04182 20.9812 3.53033 20.4697C3.01884 19.9582 2.75 19.0054 2.75 17V15C2.75 12.9946 3.01884 12.0418 3.53033 11.5303C4.04182 11.0188 4.99464 10.75 7 10.75H17C19.0054 10.75 19.9582 11.0188 20.4697 11.5303C20.9812 12.0418 21.25 12.9946 21.25 15V17C21.25 17.4142 21.5858 17.75 22 17.75C22.4142 17.75 22.75 17.4142 22.75 17V15C22.75 13.0054 22.5188 11.4582 21.5303 10.4697C20.8535 9.79288 19.9149 9.4711 18.75 9.33546Z\" fill=\"#ADB4BB\"></path>\r\n                                            <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.99451 16C6.99451 15.4477 7.44222 15 7.99451 15H8.00349C8.55577 15 9.00349 15.4477 9.00349 16C9.00349 16.5523 8.55577 17 8.00349 17H7.99451C7.44222 17 6.99451 16.5523 6.99451 16ZM10.9955 16C10.9955 15.4477 11.4432 15 11.9955 15H12.0045C12.5568 15 13.0045 15.4477 13.0045 16C13.0045 16.5523 12.5568 17 12.0045 17H11.9955C11.4432 17 10.9955 16.5523 10.9955 16ZM14.9965 16C14.9965 15.4477 15.4442 15 15.9965 15H16.0054C16.5577 15 17.0054 15.4477 17.0054 16C17.0054 16.5523 16.5577 17 16.0054 17H15.9965C15.4442 17 14.9965 16.5523 14.9965 16Z\" fill=\"#ADB4BB\"></path></svg></label>");
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(40, "\r\n                            ");

                builder.OpenElement(41, "div");
                builder.AddAttribute(42, "class", "hstack align-items-center justify-content-center");
                builder.OpenElement(43, "div");
                builder.AddAttribute(44, "class", "text-start flex-fill");
                builder.OpenElement(45, "a");
                // Plain link to the forgot-password route; a normal anchor navigation, not handled
                // by this component.
                builder.AddAttribute(46, "href", "/quen-mat-khau");
                builder.AddAttribute(47, "class", "button-text dark-color");
                builder.AddMarkupContent(48, "\r\n                                        Quên mật khẩu?\r\n                                    ");
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(49, "\r\n                                ");
                builder.OpenElement(50, "div");
                builder.AddAttribute(51, "class", "d-flex align-items-center justify-content-end flex-fill");
                // While a login is in progress the real button is swapped for static markup with a
                // spinner and no onclick handler, so repeated clicks cannot start a second
                // HandleLogin call at the same time.
                if (!isLoading)
                {
                    builder.OpenElement(52, "button");
                    builder.AddAttribute(53, "type", "button");
                    builder.AddAttribute(54, "class", "button-theme button-gradient_green");
                    // Wires the button to HandleLogin. Because it is created through
                    // EventCallback.Factory with this component as receiver, Blazor re-renders the
                    // component after the returned task completes, which is what brings the normal
                    // button back once isLoading is reset.
                    builder.AddAttribute(55, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleLogin));
                    builder.AddMarkupContent(56, "\r\n                                            Đăng nhập\r\n                                        ");
                    builder.CloseElement();
                }
                else
                {
                    // Static loading button; it carries the animated-rotate class and an inline
                    // icon but no event handlers, so it is purely visual.
                    builder.AddMarkupContent(57, "<button type=\"button\" class=\"button-theme button-gradient_green animated-rotate\">\r\n                                            Load\r\n                                            <svg xmlns=\"http://www.w3.org/2000/svg\" x=\"0px\" y=\"0px\" fill=\"#ffffff\" width=\"18px\" height=\"18px\" viewBox=\"0 0 456.817 456.817\"><path d=\"M109.641,324.332c-11.423,0-21.13,3.997-29.125,11.991c-7.992,8.001-11.991,17.706-11.991,29.129\r\n\t\t\t                                c0,11.424,3.996,21.129,11.991,29.13c7.998,7.994,17.705,11.991,29.125,11.991c11.231,0,20.889-3.997,28.98-11.991\r\n\t\t\t                                c8.088-7.991,12.132-17.706,12.132-29.13c0-11.423-4.043-21.121-12.132-29.129C130.529,328.336,120.872,324.332,109.641,324.332z\"></path>\r\n                                                <path d=\"M100.505,237.542c0-12.562-4.471-23.313-13.418-32.267c-8.946-8.946-19.702-13.418-32.264-13.418\r\n\t\t\t                                c-12.563,0-23.317,4.473-32.264,13.418c-8.945,8.947-13.417,19.701-13.417,32.267c0,12.56,4.471,23.309,13.417,32.258\r\n\t\t\t                                c8.947,8.949,19.701,13.422,32.264,13.422c12.562,0,23.318-4.473,32.264-13.422C96.034,260.857,100.505,250.102,100.505,237.542z\"></path>\r\n                                                <path d=\"M365.454,132.48c6.276,0,11.662-2.24,16.129-6.711c4.473-4.475,6.714-9.854,6.714-16.134\r\n\t\t\t                                c0-6.283-2.241-11.658-6.714-16.13c-4.47-4.475-9.853-6.711-16.129-6.711c-6.283,0-11.663,2.24-16.136,6.711\r\n\t\t\t                                c-4.47,4.473-6.707,9.847-6.707,16.13s2.237,11.659,6.707,16.134C353.791,130.244,359.171,132.48,365.454,132.48z\"></path>\r\n                                                <path d=\"M109.644,59.388c-13.897,0-25.745,4.902-35.548,14.703c-9.804,9.801-14.703,21.65-14.703,35.544\r\n\t\t\t                                c0,13.899,4.899,25.743,14.703,35.548c9.806,9.804,21.654,14.705,35.548,14.705s25.743-4.904,35.544-14.705\r\n\t\t\t                                c9.801-9.805,14.703-21.652,14.703-35.548c0-13.894-4.902-25.743-14.703-35.544C135.387,64.29,123.538,59.388,109.644,59.388z\"></path>\r\n                                                <path d=\"M439.684,218.125c-5.328-5.33-11.799-7.992-19.41-7.992c-7.618,0-14.089,2.662-19.417,7.992\r\n\t\t\t                                c-5.325,5.33-7.987,11.803-7.987,19.421c0,7.61,2.662,14.092,7.987,19.41c5.331,5.332,11.799,7.994,19.417,7.994\r\n\t\t\t                                c7.611,0,14.086-2.662,19.41-7.994c5.332-5.324,7.991-11.8,7.991-19.41C447.675,229.932,445.02,223.458,439.684,218.125z\"></path>\r\n                                                <path d=\"M365.454,333.473c-8.761,0-16.279,3.138-22.562,9.421c-6.276,6.276-9.418,13.798-9.418,22.559\r\n\t\t\t                                c0,8.754,3.142,16.276,9.418,22.56c6.283,6.282,13.802,9.417,22.562,9.417c8.754,0,16.272-3.141,22.555-9.417\r\n\t\t\t                                c6.283-6.283,9.422-13.802,9.422-22.56c0-8.761-3.139-16.275-9.422-22.559C381.727,336.61,374.208,333.473,365.454,333.473z\"></path>\r\n                                                <path d=\"M237.547,383.717c-10.088,0-18.702,3.576-25.844,10.715c-7.135,7.139-10.705,15.748-10.705,25.837\r\n\t\t\t                                s3.566,18.699,10.705,25.837c7.142,7.139,15.752,10.712,25.844,10.712c10.089,0,18.699-3.573,25.838-10.712\r\n\t\t\t                                c7.139-7.138,10.708-15.748,10.708-25.837s-3.569-18.698-10.708-25.837S247.636,383.717,237.547,383.717z\"></path>\r\n                                                <path d=\"M237.547,0c-15.225,0-28.174,5.327-38.834,15.986c-10.657,10.66-15.986,23.606-15.986,38.832\r\n\t\t\t                                c0,15.227,5.327,28.167,15.986,38.828c10.66,10.657,23.606,15.987,38.834,15.987c15.232,0,28.172-5.327,38.828-15.987\r\n\t\t\t                                c10.656-10.656,15.985-23.601,15.985-38.828c0-15.225-5.329-28.168-15.985-38.832C265.719,5.33,252.779,0,237.547,0z\"></path></svg></button>");
                }
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(58, "\r\n                    ");
                // Biometric buttons that open the fingerprint and face modals through Bootstrap
                // data attributes. The wrapper has display:none, so they are rendered but never
                // visible.
                builder.AddMarkupContent(59, "<div class=\"hstack gap-2 align-items-center justify-content-center\" style=\"display:none;\"><button type=\"button\" data-bs-toggle=\"modal\" data-bs-target=\"#modal-fingerprint\" class=\"heading-4 button-text gap-2 fw-bold\"><svg class=\"animation-fingerprint\" xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"25\" viewBox=\"0 0 25 25\" fill=\"none\"><path d=\"M18.3004 4.96011C18.2204 4.96021 18.1403 4.94031 18.0703 4.9004C16.149 3.91289 14.4885 3.49504 12.4985 3.49761C10.5185 3.50017 8.63907 3.97261 6.93028 4.91482C6.69045 5.04513 6.39034 4.95552 6.25003 4.7157C6.11972 4.47587 6.20931 4.16575 6.44915 4.03544C8.30784 3.02304 10.3472 2.5004 12.4972 2.49761C14.6272 2.49486 16.4878 2.96245 18.5291 4.00981C18.7793 4.13948 18.8697 4.43937 18.74 4.67954C18.6502 4.85965 18.4804 4.95987 18.3004 4.96011ZM3.99716 10.2286C3.89716 10.2287 3.79712 10.1989 3.70704 10.139C3.47683 9.97929 3.42643 9.66936 3.58614 9.43915C4.57432 8.03787 5.8329 6.93624 7.3319 6.1643C10.4698 4.54024 14.4898 4.52504 17.6419 6.14096C19.1429 6.90902 20.4043 7.99739 21.3961 9.3861C21.5564 9.6059 21.5068 9.92596 21.277 10.0863C21.0472 10.2466 20.7371 10.197 20.5768 9.96716C19.6752 8.70833 18.5339 7.71981 17.183 7.03155C14.3111 5.56527 10.6411 5.57002 7.78305 7.05372C6.42396 7.75548 5.28525 8.75695 4.38689 10.0181C4.30707 10.1582 4.15716 10.2284 3.99716 10.2286ZM10.2628 22.2905C10.1328 22.2907 10.0027 22.2409 9.91258 22.141C9.04145 21.2721 8.57073 20.7127 7.89916 19.5036C7.20757 18.2745 6.84563 16.7749 6.84355 15.1649C6.83971 12.1949 9.37657 9.77166 12.4966 9.76762C15.6166 9.76358 18.1597 12.1803 18.1635 15.1503C18.1639 15.4303 17.9442 15.6506 17.6642 15.6509C17.3842 15.6513 17.1639 15.4316 17.1635 15.1516C17.1604 12.7316 15.0679 10.7643 12.4979 10.7676C9.92787 10.7709 7.84042 12.7436 7.84355 15.1636C7.84541 16.6036 8.16713 17.9332 8.77853 19.0124C9.42002 20.1616 9.86065 20.651 10.6317 21.43C10.8219 21.6298 10.8223 21.9398 10.6326 22.14C10.5227 22.2402 10.3928 22.2904 10.2628 22.2905ZM17.4304 20.4312C16.2404 20.4328 15.19 20.1341 14.3292 19.5453C12.8379 18.5372 11.9458 16.8983 11.9435 15.1583C11.9432 14.8783 12.1629 14.6581 12.4429 14.6577C12.7229 14.6573 12.9432 14.877 12.9435 15.157C12.9454 16.567 13.6671 17.8961 14.8881 18.7145C15.5988 19.1936 16.4291 19.4225 17.4291 19.4212C17.6691 19.4209 18.069 19.3904 18.4689 19.3199C18.7389 19.2696 18.9991 19.4492 19.0495 19.7291C19.0998 19.9991 18.9202 20.2593 18.6402 20.3097C18.0704 20.4204 17.5704 20.4311 17.4304 20.4312ZM15.423 22.4938C15.383 22.4939 15.333 22.484 15.293 22.474C13.7024 22.0361 12.6617 21.4474 11.5703 20.3788C10.1685 18.9906 9.39611 17.1416 9.39355 15.1616C9.39145 13.5416 10.7697 12.2199 12.4697 12.2177C14.1697 12.2155 15.5514 13.5337 15.5535 15.1537C15.5549 16.2237 16.4861 17.0925 17.6361 17.091C18.786 17.0895 19.7149 16.2183 19.7135 15.1483C19.7087 11.3783 16.4547 8.3225 12.4547 8.32767C9.61471 8.33135 7.01675 9.91471 5.84993 12.3662C5.46097 13.1767 5.2622 14.127 5.26355 15.167C5.26456 15.947 5.33615 17.1769 5.93822 18.7761C6.03856 19.036 5.90893 19.3262 5.64905 19.4165C5.38918 19.5168 5.099 19.3772 5.00867 19.1273C4.51698 17.818 4.2753 16.5183 4.27355 15.1683C4.272 13.9683 4.50059 12.878 4.94936 11.9274C6.27575 9.13567 9.2234 7.32185 12.4534 7.31767C17.0034 7.31179 20.7079 10.817 20.7135 15.137C20.7156 16.757 19.3373 18.0788 17.6373 18.081C15.9373 18.0832 14.5556 16.765 14.5535 15.145C14.5521 14.075 13.621 13.2062 12.471 13.2077C11.321 13.2091 10.3921 14.0803 10.3935 15.1503C10.3957 16.8603 11.0578 18.4595 12.2694 19.6579C13.2206 20.5967 14.1313 21.1155 15.5418 21.5037C15.8118 21.5733 15.9622 21.8531 15.8925 22.1132C15.8428 22.3433 15.633 22.4936 15.423 22.4938Z\"></path></svg></button>\r\n                        <button type=\"button\" data-bs-toggle=\"modal\" data-bs-target=\"#modal-face\" class=\"heading-4 button-text fw-bold\">\r\n                            Xác thực bằng khuôn mặt\r\n                        </button></div>\r\n                    ");

                builder.OpenElement(60, "div");
                builder.AddAttribute(61, "class", "hstack align-items-center justify-content-center");
                builder.AddMarkupContent(62, "<div class=\"text-start flex-fill\"><span class=\"button-text text-black\">\r\n                                Bạn chưa có tài khoản?\r\n                            </span></div>\r\n                        ");
                builder.OpenElement(63, "div");
                builder.AddAttribute(64, "class", "text-end flex-fill");
                builder.OpenElement(65, "a");
                // Link to the registration route. The type attribute on an anchor has no effect on
                // navigation.
                builder.AddAttribute(66, "href", "/dang-ky");
                builder.AddAttribute(67, "type", "button");
                builder.AddAttribute(68, "class", "button-text gap-2");
                builder.AddMarkupContent(69, "\r\n                                Đăng kí ngay\r\n                                ");
                builder.AddMarkupContent(70, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"20\" height=\"21\" viewBox=\"0 0 20 21\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.9107 16.1871C6.58527 15.8616 6.58527 15.334 6.9107 15.0086L11.3214 10.5978L6.9107 6.18707C6.58527 5.86164 6.58527 5.334 6.9107 5.00856C7.23614 4.68312 7.76378 4.68312 8.08921 5.00856L13.0892 10.0086C13.4147 10.334 13.4147 10.8616 13.0892 11.1871L8.08922 16.1871C7.76378 16.5125 7.23614 16.5125 6.9107 16.1871Z\" fill=\"#1A8917\"></path></svg>");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(71, "\r\n    ");
                // The popup component receives Content as a parameter. HandleLogin sets Content
                // and calls StateHasChanged before asking dev.js to open a modal, so the popup's
                // text is updated on the next render.
                builder.OpenComponent<PopupNotification>(72);
                builder.AddComponentParameter(73, "Content", Content);
                builder.CloseComponent();
            }
        }

        /// <summary>
        /// Used for client-side navigation to the home page after a confirmed session or a
        /// successful login.
        /// </summary>
        [Inject] NavigationManager NavigationManager { get; set; }
        /// <summary>
        /// JavaScript interop runtime, used only to import the two ES modules below and call into
        /// them.
        /// </summary>
        [Inject] IJSRuntime JS { get; set; }
        /// <summary>
        /// Holds the imported app.js module once the login form is about to be shown; its only use
        /// here is handleScreenIntro. The default instance is replaced before any use in the shown
        /// code.
        /// </summary>
        private Lazy<IJSObjectReference> file = new Lazy<IJSObjectReference>();
        /// <summary>
        /// Holds the imported dev.js module, used by HandleLogin to open the warning and failure
        /// modals. HandleLogin is only reachable from the button, and the button only renders after
        /// this field has been replaced with the imported module.
        /// </summary>
        private Lazy<IJSObjectReference> tt = new Lazy<IJSObjectReference>();
        /// <summary>
        /// Result of the most recent api.Login call. It is separate from the static
        /// SessionApp.aclog, which is always referenced with its class name in this file.
        /// </summary>
        private UserModel aclog = new UserModel();
        /// <summary>
        /// Bound to the account input; starts empty so the empty-field check in HandleLogin works
        /// without a null case from the UI.
        /// </summary>
        private string User { get; set; } = "";
        /// <summary>
        /// Bound to the password input; like User it starts as an empty string.
        /// </summary>
        private string Pass { get; set; } = "";
        /// <summary>
        /// Message passed to the popup component, overwritten before each modal is opened.
        /// </summary>
        private string Content { get; set; } = "";

        /// <summary>
        /// True while HandleLogin is running; selects the spinner button instead of the clickable
        /// one.
        /// </summary>
        private bool isLoading { get; set; } = false;
        /// <summary>
        /// Backend service used for logging in, fetching the current account and registering push
        /// tokens.
        /// </summary>
        [Inject] IServices api { get; set; }
        /// <summary>
        /// Stays false until no stored session exists or the stored one is rejected. While false,
        /// nothing but the style block is rendered.
        /// </summary>
        private bool nonMember { get; set; } = false;
        /// <summary>
        /// Session check runs after the first render rather than during initialization, because JS
        /// interop imports need a rendered page. Later renders do nothing here.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // Reads the JSON written by HandleLogin under the same "session" key. A missing
                // entry comes back as null and takes the else branch below.
                string sessionUser = await Microsoft.Maui.Storage.SecureStorage.GetAsync("session");
                if (!string.IsNullOrEmpty(sessionUser))
                {
                    // Rebuilds the stored user record. If the text deserializes to null, neither
                    // inner branch runs, so nonMember stays false and the page stays on the blank
                    // white background.
                    var user = Newtonsoft.Json.JsonConvert.DeserializeObject<User>(sessionUser);
                    if (user != null)
                    {
                        // The stored record is put into the shared static session before
                        // Get_Account is called, so that call sees the restored user.
                        SessionApp.aclog = user;
                        var us = await api.Get_Account();
                        // An ID above zero is taken as the server accepting the stored session.
                        // Only GiaLai is refreshed from the account here; the other stored fields
                        // are used as saved.
                        if (us.ID > 0)
                        {
                            SessionApp.aclog.GiaLai = us.GiaLai;
                            // forceLoad is false, so this is an in-app navigation and the current
                            // app state, including SessionApp.aclog, is kept.
                            NavigationManager.NavigateTo($"/trang-chu", false);
                        }
                        else
                        {
                            // Rejected session: RemoveAll clears every secure storage entry for
                            // the app, not just "session".
                            Microsoft.Maui.Storage.SecureStorage.RemoveAll();
                            // Setting nonMember alone does not redraw. The form appears only at
                            // the StateHasChanged call below, after both modules have been
                            // imported.
                            nonMember = true;
                            // Dynamic import of the theme script as an ES module. The reference is
                            // wrapped in a Lazy that already holds the value, so .Value returns it
                            // directly.
                            file = new(await JS.InvokeAsync<IJSObjectReference>("import", "/theme/assets/js/app.js"));
                            tt = new(await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js"));

                            // Runs the theme's intro routine before the form is drawn. If the
                            // import or this call throws, StateHasChanged is not reached and the
                            // form stays hidden.
                            await file.Value.InvokeVoidAsync("handleScreenIntro");
                            StateHasChanged();
                        }
                    }
                }
                else
                {
                    // No stored session at all: the same path as a rejected session, clearing
                    // storage, importing both modules, running the intro and then rendering the
                    // form.
                    Microsoft.Maui.Storage.SecureStorage.RemoveAll();
                    nonMember = true;
                    file = new(await JS.InvokeAsync<IJSObjectReference>("import", "/theme/assets/js/app.js"));
                    tt = new(await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js"));
                    await file.Value.InvokeVoidAsync("handleScreenIntro");
                    StateHasChanged();
                }
            }
        }
        /// <summary>
        /// Navigates to the given URL without a full page reload, matching the other navigation
        /// calls in this component.
        /// </summary>
        void Redirect(string Url) => NavigationManager.NavigateTo(Url, false);

        /// <summary>
        /// Login flow. The spinner is shown first, then input is checked, credentials are sent, the
        /// session record is built, enriched, stored and registered for push, and finally the user
        /// is sent home. Every failure path ends in a popup message instead of an exception leaving
        /// the handler.
        /// </summary>
        async Task HandleLogin()
        {
            isLoading = true;
            // Renders the spinner button right away, before the first await, so the loading state
            // is visible while the API call is pending.
            StateHasChanged();


            try
            {
                // Both fields must be non-empty. For example User "abc" with Pass "" stops here:
                // no API call is made, and the warning modal is opened instead.
                if (string.IsNullOrEmpty(User) || string.IsNullOrEmpty(Pass))
                {
                    Content = "Vui lòng nhập Mật Khẩu và Mật Khẩu của bạn";
                    StateHasChanged();
                    await tt.Value.InvokeVoidAsync("openModal", "modal-warning");
                    // The loading flag is reset before returning. The re-render after the event
                    // handler completes then restores the clickable button.
                    isLoading = false;
                    return;
                }

                // Sends the bound values as typed; no trimming happens, so surrounding spaces are
                // part of what is sent.
                aclog = await api.Login(User, Pass);

                // Same success rule as the stored-session check: an ID above zero means the login
                // was accepted.
                if (aclog.ID > 0)
                {
                    // Copies the login response into the session record kept by SessionApp. The
                    // photo is stored both as UserAvatar and as Photo. StoreID falls back to 1
                    // when it is missing or not positive: null becomes 1, 0 becomes 1, 5 stays 5.
                    User user = new User
                    {
                        UserID = (int)aclog.ID,
                        UserName = aclog.UserName,
                        Email = aclog.Email,
                        Name = aclog.FullName,
                        AccessToken = aclog.TokenJwt,
                        RefreshToken = aclog.RefreshToken,
                        UserAvatar = aclog.Photo,
                        StoreID = aclog.StoreID == null || aclog.StoreID <= 0 ? 1 : (int)aclog.StoreID,
                        Photo = aclog.Photo,
                        PopupIMG = aclog.PopupIMG,

                        GiaLai =  aclog.GiaLai
                    };

                    // Published to the shared session before Get_Account, the same order the
                    // startup path uses.
                    SessionApp.aclog = user;
                    // Enriches the record from the account endpoint. UserName is replaced with the
                    // account's value, and NotifyCount and Reward are copied into NotiCount and
                    // Level.
                    var us = await api.Get_Account();
                    user.UserName = us.UserName;                    
                    user.ExchangeRate = us.ExchangeRate;
                    user.CartCount = us.CartCount;
                    user.NotiCount = us.NotifyCount;
                    user.Level = us.Reward;
                    // Re-assigns the same enriched object to the shared session; the following
                    // steps read from this record.
                    SessionApp.aclog = user;


                    // Serialized with Newtonsoft.Json so that OnAfterRenderAsync can deserialize
                    // it as the same type on the next launch.
                    string jsonUser = Newtonsoft.Json.JsonConvert.SerializeObject(user);
                    // Written to secure storage under "session", the key checked on first render.
                    // Tokens in the record are saved with it.
                    await Microsoft.Maui.Storage.SecureStorage.SetAsync("session", jsonUser);
                    //save device token for mobile device   
                    if (Microsoft.Maui.Storage.Preferences.ContainsKey("DeviceToken"))
                    {
                        // A key that exists but holds an empty string is skipped, so only real
                        // tokens are sent.
                        string token = Microsoft.Maui.Storage.Preferences.Get("DeviceToken", "");
                        if (!string.IsNullOrEmpty(token))
                        {
                            DeviceTokenMobileModel mo = new DeviceTokenMobileModel();
                            // A token under "DeviceToken" is registered as Android. The iOS key is
                            // checked independently below, so if both keys hold tokens, both are
                            // pushed.
                            mo.Os = DeviceMobileEnum.Android;
                            mo.Token = token;
                            await api.PushDeveceToken(mo);
                        }
                    }
                    if (Microsoft.Maui.Storage.Preferences.ContainsKey("DeviceTokenIOS"))
                    {
                        // Same pattern for the iOS token key, registered with the iOS value of
                        // DeviceMobileEnum.
                        string token = Microsoft.Maui.Storage.Preferences.Get("DeviceTokenIOS", "");
                        if (!string.IsNullOrEmpty(token))
                        {
                            DeviceTokenMobileModel mo = new DeviceTokenMobileModel();
                            mo.Os = DeviceMobileEnum.iOS;
                            mo.Token = token;
                            await api.PushDeveceToken(mo);
                        }
                    }
                    // Navigates home only after storage and token registration have finished. An
                    // exception in any earlier step lands in the catch block instead and the user
                    // stays on this page.
                    NavigationManager.NavigateTo($"/trang-chu", false);
                }
                else
                {
                    // Rejected credentials: the message is set and rendered, then the failure
                    // modal is opened through dev.js. The entered values stay in the fields.
                    Content = "Tài khoản hoặc mật khẩu không đúng";
                    StateHasChanged();
                    await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                }
            }
            catch (Exception ex)
            {
                Content = "Không thành công, vui lòng liên hệ quản trị";
                StateHasChanged();
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }

            // Reached after both the success and the failure paths; the automatic re-render that
            // follows the click handler then shows the normal button again.
            isLoading = false;
        }
    }
}

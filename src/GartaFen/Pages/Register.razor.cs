/*
 * Renders a sign-up page as a hand-built Blazor render tree and submits the entered account
 * details for registration. User edits flow through change binders into InfoModel and isCheck. The
 * submit button calls RegisterAccount. It validates the fields in a fixed order, calls
 * api.Register, and then sets Content and opens a modal by id through the dev.js module. The
 * JavaScript modules are imported on the first render and held in the file and tt fields.
 * isLoading and isCheck decide which of three submit buttons is drawn on each render.
 */
using GartaFen.Data;
using GartaFen.Data.Model.Response;
using GartaFen.Shared;
using GartaFen.Shared.Component;
using EnumsNET;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.Globalization;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;

namespace GartaFen.Pages
{
    /// <summary>
    /// The page answers the route below and is wrapped in Emptylayout.
    /// </summary>
    [Layout(typeof(Emptylayout))]
    [Route("/dang-ky")]
    public class Register : ComponentBase
    {
        /// <summary>
        /// Used only by RegisterAccount, whose Register result is compared against
        /// RegisterStatusEnum values to choose the message shown.
        /// </summary>
        [Inject] private IServices api { get; set; }
        [Inject] private NavigationManager NavigationManager { get; set; }
        [Inject] private IJSRuntime JS {  get; set; }
        /// <summary>
        /// Text shown by both the success modal and PopupNotification; RegisterAccount assigns it
        /// before each openModal call, and it stays empty until the first submit.
        /// </summary>
        string Content { get; set; } = "";
        /// <summary>
        /// Replaced on the first render with a Lazy that wraps the imported app.js module; its
        /// Value is used to start handleScreenIntro.
        /// </summary>
        Lazy<IJSObjectReference> file = new Lazy<IJSObjectReference>();
        /// <summary>
        /// Replaced on the first render with a Lazy that wraps the imported dev.js module; every
        /// openModal call in RegisterAccount goes through its Value.
        /// </summary>
        Lazy<IJSObjectReference> tt = new Lazy<IJSObjectReference>();
        /// <summary>
        /// Backing object for all form inputs; RegisterAccount also rewrites UserName in place, so
        /// the sanitized name is what gets submitted and redisplayed.
        /// </summary>
        UserModel InfoModel= new UserModel();
        /// <summary>
        /// True only while RegisterAccount runs; it swaps the submit button for LoadingButton.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// Set by the terms checkbox; the submit button is wired to RegisterAccount only when this
        /// is true, and RegisterAccount checks it again.
        /// </summary>
        private bool isCheck = false;

        /// <summary>
        /// Raw SVG markup inserted through AddMarkupContent as the label icon of the username and
        /// full-name fields.
        /// </summary>
        private const string UserIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\">"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M12.01 6.97998C10.6057 6.97998 9.47998 8.1127 9.47998 9.50998C9.47998 10.8588 10.5336 11.9585 11.8686 12.0284C11.9614 12.0208 12.0604 12.0202 12.1565 12.0285C13.4797 11.9657 14.5312 10.866 14.54 9.50786C14.5396 9.10233 14.4401 8.71735 14.2692 8.37539C14.0839 8.00491 14.2341 7.5544 14.6046 7.36916C14.9751 7.18392 15.4256 7.33409 15.6108 7.70457C15.8795 8.24202 16.04 8.85629 16.04 9.50998V9.51422H16.04C16.0277 11.6788 14.325 13.4679 12.1513 13.5297C12.1097 13.5309 12.0681 13.5286 12.0269 13.5229C12.0267 13.5229 12.0265 13.5228 12.0263 13.5228C12.0237 13.5227 12.0194 13.5225 12.0137 13.5225C12.0014 13.5225 11.9901 13.5233 11.983 13.5242C11.9437 13.5291 11.904 13.5309 11.8644 13.5295C9.70159 13.4558 7.97998 11.6854 7.97998 9.50998C7.97998 7.28726 9.77428 5.47998 12.01 5.47998C12.4242 5.47998 12.76 5.81577 12.76 6.22998C12.76 6.64419 12.4242 6.97998 12.01 6.97998Z\" fill=\"#ADB4BB\"></path>"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.44686 17.4236C6.67666 17.9423 6.24615 18.5359 6.07839 19.1001C7.68458 20.4451 9.74374 21.2501 12 21.2501C14.2563 21.2501 16.3154 20.4451 17.9216 19.1001C17.7538 18.5357 17.323 17.9418 16.5521 17.4228C15.3419 16.6134 13.6963 16.1851 12.0075 16.1851C10.3195 16.1851 8.66811 16.613 7.44686 17.4236ZM12.0075 14.6851C13.9234 14.6851 15.8774 15.1666 17.3871 16.1767L17.3887 16.1778C18.5914 16.9871 19.3565 18.0855 19.4858 19.3007C19.511 19.5376 19.4222 19.7723 19.2465 19.9332C17.3338 21.6847 14.7949 22.7501 12 22.7501C9.20512 22.7501 6.66625 21.6847 4.7535 19.9332C4.57784 19.7723 4.48903 19.5376 4.51422 19.3007C4.6435 18.0855 5.40865 16.9871 6.61131 16.1778L6.61504 16.1753L6.61504 16.1753C8.1336 15.1666 10.0914 14.6851 12.0075 14.6851Z\" fill=\"#ADB4BB\"></path>"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.66385 2.16533C8.99055 1.57209 10.4649 1.25 12 1.25C17.9342 1.25 22.75 6.06579 22.75 12C22.75 17.9342 17.9342 22.75 12 22.75C6.06579 22.75 1.25 17.9342 1.25 12C1.25 9.5809 2.0568 7.34452 3.39957 5.55058C3.64778 5.21897 4.11782 5.15136 4.44942 5.39957C4.78103 5.64778 4.84864 6.11782 4.60043 6.44942C3.4432 7.99548 2.75 9.9191 2.75 12C2.75 17.1058 6.89421 21.25 12 21.25C17.1058 21.25 21.25 17.1058 21.25 12C21.25 6.89421 17.1058 2.75 12 2.75C10.6751 2.75 9.40945 3.02791 8.27615 3.53467C7.89802 3.70375 7.45441 3.53428 7.28533 3.15615C7.11625 2.77802 7.28572 2.33441 7.66385 2.16533Z\" fill=\"#ADB4BB\"></path></svg>";

        /// <summary>
        /// Raw SVG label icon used by both password fields.
        /// </summary>
        private const string LockIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\">"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.70907 4.22924C7.00031 5.10912 6.75 6.38987 6.75 8V9.25127C6.83253 9.25041 6.91587 9.25 7 9.25H17C17.0841 9.25 17.1675 9.25041 17.25 9.25127V8C17.25 6.38987 16.9997 5.10912 16.2909 4.22924C15.6104 3.38439 14.3716 2.75 12 2.75C9.62836 2.75 8.38962 3.38439 7.70907 4.22924ZM18.75 9.33546V8C18.75 6.30013 18.5003 4.58088 17.4591 3.28826C16.3896 1.96061 14.6284 1.25 12 1.25C9.37164 1.25 7.61038 1.96061 6.54093 3.28826C5.49969 4.58088 5.25 6.30013 5.25 8V9.33546C4.08514 9.4711 3.14646 9.79288 2.46967 10.4697C1.48116 11.4582 1.25 13.0054 1.25 15V17C1.25 18.9946 1.48116 20.5418 2.46967 21.5303C3.45818 22.5188 5.00536 22.75 7 22.75H17C18.7629 22.75 20.1676 22.5719 21.1511 21.8566C21.4861 21.6129 21.5602 21.1439 21.3165 20.8089C21.0729 20.4739 20.6039 20.3998 20.2689 20.6434C19.7124 21.0481 18.7571 21.25 17 21.25H7C4.99464 21.25 4.04182 20.9812 3.53033 20.4697C3.01884 19.9582 2.75 19.0054 2.75 17V15C2.75 12.9946 3.01884 12.0418 3.53033 11.5303C4.04182 11.0188 4.99464 10.75 7 10.75H17C19.0054 10.75 19.9582 11.0188 20.4697 11.5303C20.9812 12.0418 21.25 12.9946 21.25 15V17C21.25 17.4142 21.5858 17.75 22 17.75C22.4142 17.75 22.75 17.4142 22.75 17V15C22.75 13.0054 22.5188 11.4582 21.5303 10.4697C20.8535 9.79288 19.9149 9.4711 18.75 9.33546Z\" fill=\"#ADB4BB\"></path>"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.99451 16C6.99451 15.4477 7.44222 15 7.99451 15H8.00349C8.55577 15 9.00349 15.4477 9.00349 16C9.00349 16.5523 8.55577 17 8.00349 17H7.99451C7.44222 17 6.99451 16.5523 6.99451 16ZM10.9955 16C10.9955 15.4477 11.4432 15 11.9955 15H12.0045C12.5568 15 13.0045 15.4477 13.0045 16C13.0045 16.5523 12.5568 17 12.0045 17H11.9955C11.4432 17 10.9955 16.5523 10.9955 16ZM14.9965 16C14.9965 15.4477 15.4442 15 15.9965 15H16.0054C16.5577 15 17.0054 15.4477 17.0054 16C17.0054 16.5523 16.5577 17 16.0054 17H15.9965C15.4442 17 14.9965 16.5523 14.9965 16Z\" fill=\"#ADB4BB\"></path></svg>";

        /// <summary>
        /// Raw SVG label icon used by the email field.
        /// </summary>
        private const string MailIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\">"
            + "<path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M3.88534 5.2371C3.20538 5.86848 2.75 6.89295 2.75 8.5V15.5C2.75 17.107 3.20538 18.1315 3.88534 18.7629C4.57535 19.4036 5.61497 19.75 7 19.75H17C18.385 19.75 19.4246 19.4036 20.1147 18.7629C20.7946 18.1315 21.25 17.107 21.25 15.5V12.98C21.25 12.5658 21.5858 12.23 22 12.23C22.4142 12.23 22.75 12.5658 22.75 12.98V15.5C22.75 17.393 22.2054 18.8685 21.1353 19.8621C20.0754 20.8464 18.615 21.25 17 21.25H7C5.38503 21.25 3.92465 20.8464 2.86466 19.8621C1.79462 18.8685 1.25 17.393 1.25 15.5V8.5C1.25 6.60705 1.79462 5.13152 2.86466 4.1379C3.92465 3.15363 5.38503 2.75 7 2.75H17C18.615 2.75 20.0754 3.15363 21.1353 4.1379C22.2054 5.13152 22.75 6.60705 22.75 8.5C22.75 8.91421 22.4142 9.25 22 9.25C21.5858 9.25 21.25 8.91421 21.25 8.5C21.25 6.89295 20.7946 5.86848 20.1147 5.2371C19.4246 4.59637 18.385 4.25 17 4.25H7C5.61497 4.25 4.57535 4.59637 3.88534 5.2371ZM17.586 8.53194C17.8445 8.85558 17.7917 9.32751 17.4681 9.58602L14.3371 12.0868C13.0337 13.1244 10.9563 13.1244 9.65286 12.0868L9.65102 12.0853L6.53102 9.58529C6.20778 9.32627 6.1557 8.85426 6.41471 8.53102C6.67373 8.20778 7.14574 8.1557 7.46898 8.41471L10.5871 10.9132C10.5874 10.9135 10.5877 10.9137 10.5879 10.9139C11.3445 11.5155 12.646 11.5154 13.4024 10.9136C13.4022 10.9137 13.4025 10.9135 13.4024 10.9136L16.5319 8.41398C16.8556 8.15548 17.3275 8.20829 17.586 8.53194Z\" fill=\"#ADB4BB\"></path></svg>";

        /// <summary>
        /// Static markup placed before the phone input that shows a fixed +84 prefix; it is not
        /// bound, so the phone sent to the server is only what is typed into the number input.
        /// </summary>
        private const string PhonePrefix = "<div class=\"account-form_item__list position-absolute flex-fill\" id=\"dropdown-phoneNumber\">"
            + "<div class=\"account-list_fill hstack gap-5px\" id=\"call-dropdown\">"
            + "<div class=\"hstack gap-5px\" id=\"fill-dropdown\">"
            + "<div class=\"account-list_fill__image\"><img src=\"/theme/assets/images/icon/flag-vn.png\" height=\"24\" width=\"34\" class=\"mw-100\" alt></div>"
            + "<div class=\"account-list_fill__number\">+84</div></div>"
            + "<div class=\"account-list_fill__arrow\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M5.29289 8.29289C5.68342 7.90237 6.31658 7.90237 6.70711 8.29289L12 13.5858L17.2929 8.29289C17.6834 7.90237 18.3166 7.90237 18.7071 8.29289C19.0976 8.68342 19.0976 9.31658 18.7071 9.70711L12.7071 15.7071C12.3166 16.0976 11.6834 16.0976 11.2929 15.7071L5.29289 9.70711C4.90237 9.31658 4.90237 8.68342 5.29289 8.29289Z\" fill=\"#191E24\"></path></svg></div>"
            + "<input id=\"inputExample1\" placeholder=\"Fill Format Number Phone\" value=\"+84\" class=\"account-form_item__input\" type=\"hidden\"></div></div>";

        /// <summary>
        /// Drawn in place of the submit button while isLoading is true; it has no onclick, so extra
        /// clicks during a request start nothing.
        /// </summary>
        private const string LoadingButton = "<button type=\"button\" class=\"button-theme button-gradient_green w-100 animated-rotate\">Load "
            + "<svg xmlns=\"http://www.w3.org/2000/svg\" x=\"0px\" y=\"0px\" fill=\"#ffffff\" width=\"18px\" height=\"18px\" viewBox=\"0 0 456.817 456.817\">"
            + "<path d=\"M109.641,324.332c-11.423,0-21.13,3.997-29.125,11.991c-7.992,8.001-11.991,17.706-11.991,29.129 c0,11.424,3.996,21.129,11.991,29.13c7.998,7.994,17.705,11.991,29.125,11.991c11.231,0,20.889-3.997,28.98-11.991 c8.088-7.991,12.132-17.706,12.132-29.13c0-11.423-4.043-21.121-12.132-29.129C130.529,328.336,120.872,324.332,109.641,324.332z\"></path>"
            + "<path d=\"M100.505,237.542c0-12.562-4.471-23.313-13.418-32.267c-8.946-8.946-19.702-13.418-32.264-13.418 c-12.563,0-23.317,4.473-32.264,13.418c-8.945,8.947-13.417,19.701-13.417,32.267c0,12.56,4.471,23.309,13.417,32.258 c8.947,8.949,19.701,13.422,32.264,13.422c12.562,0,23.318-4.473,32.264-13.422C96.034,260.857,100.505,250.102,100.505,237.542z\"></path>"
            + "<path d=\"M365.454,132.48c6.276,0,11.662-2.24,16.129-6.711c4.473-4.475,6.714-9.854,6.714-16.134 c0-6.283-2.241-11.658-6.714-16.13c-4.47-4.475-9.853-6.711-16.129-6.711c-6.283,0-11.663,2.24-16.136,6.711 c-4.47,4.473-6.707,9.847-6.707,16.13s2.237,11.659,6.707,16.134C353.791,130.244,359.171,132.48,365.454,132.48z\"></path>"
            + "<path d=\"M109.644,59.388c-13.897,0-25.745,4.902-35.548,14.703c-9.804,9.801-14.703,21.65-14.703,35.544 c0,13.899,4.899,25.743,14.703,35.548c9.806,9.804,21.654,14.705,35.548,14.705s25.743-4.904,35.544-14.705 c9.801-9.805,14.703-21.652,14.703-35.548c0-13.894-4.902-25.743-14.703-35.544C135.387,64.29,123.538,59.388,109.644,59.388z\"></path>"
            + "<path d=\"M439.684,218.125c-5.328-5.33-11.799-7.992-19.41-7.992c-7.618,0-14.089,2.662-19.417,7.992 c-5.325,5.33-7.987,11.803-7.987,19.421c0,7.61,2.662,14.092,7.987,19.41c5.331,5.332,11.799,7.994,19.417,7.994 c7.611,0,14.086-2.662,19.41-7.994c5.332-5.324,7.991-11.8,7.991-19.41C447.675,229.932,445.02,223.458,439.684,218.125z\"></path>"
            + "<path d=\"M365.454,333.473c-8.761,0-16.279,3.138-22.562,9.421c-6.276,6.276-9.418,13.798-9.418,22.559 c0,8.754,3.142,16.276,9.418,22.56c6.283,6.282,13.802,9.417,22.562,9.417c8.754,0,16.272-3.141,22.555-9.417 c6.283-6.283,9.422-13.802,9.422-22.56c0-8.761-3.139-16.275-9.422-22.559C381.727,336.61,374.208,333.473,365.454,333.473z\"></path>"
            + "<path d=\"M237.547,383.717c-10.088,0-18.702,3.576-25.844,10.715c-7.135,7.139-10.705,15.748-10.705,25.837 s3.566,18.699,10.705,25.837c7.142,7.139,15.752,10.712,25.844,10.712c10.089,0,18.699-3.573,25.838-10.712 c7.139-7.138,10.708-15.748,10.708-25.837s-3.569-18.698-10.708-25.837S247.636,383.717,237.547,383.717z\"></path>"
            + "<path d=\"M237.547,0c-15.225,0-28.174,5.327-38.834,15.986c-10.657,10.66-15.986,23.606-15.986,38.832 c0,15.227,5.327,28.167,15.986,38.828c10.66,10.657,23.606,15.987,38.834,15.987c15.232,0,28.172-5.327,38.828-15.987 c10.656-10.656,15.985-23.601,15.985-38.828c0-15.225-5.329-28.168-15.985-38.832C265.719,5.33,252.779,0,237.547,0z\"></path></svg></button>";

        /// <summary>
        /// Icon shown at the top of the success modal.
        /// </summary>
        private const string SuccessIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\">"
            + "<path opacity=\"0.4\" d=\"M39.247 8.82031H18.7537C12.7845 8.82031 7.95117 13.6778 7.95117 19.6228V42.3636C7.95117 48.3086 12.8087 53.1661 18.7537 53.1661H39.2228C45.192 53.1661 50.0253 48.3086 50.0253 42.3636V19.6228C50.0495 13.6536 45.192 8.82031 39.247 8.82031Z\" fill=\"#1A8917\"></path>"
            + "<path d=\"M34.6797 4.83398H23.3214C20.8081 4.83398 18.7539 6.86398 18.7539 9.37732V11.649C18.7539 14.1623 20.7839 16.1923 23.2972 16.1923H34.6797C37.1931 16.1923 39.2231 14.1623 39.2231 11.649V9.37732C39.2472 6.86398 37.1931 4.83398 34.6797 4.83398Z\" fill=\"#1A8917\"></path>"
            + "<path d=\"M26.1248 40.9634C25.6657 40.9634 25.2065 40.7942 24.844 40.4317L21.219 36.8067C20.5182 36.1059 20.5182 34.9459 21.219 34.245C21.9198 33.5442 23.0798 33.5442 23.7807 34.245L26.1248 36.5892L34.5107 28.2034C35.2115 27.5025 36.3715 27.5025 37.0723 28.2034C37.7732 28.9042 37.7732 30.0642 37.0723 30.765L27.4057 40.4317C27.0673 40.7942 26.584 40.9634 26.1248 40.9634Z\" fill=\"#1A8917\"></path></svg>";

        /// <summary>
        /// Sequence numbers are fixed literals per source position so that Blazor's diff can match
        /// nodes between renders; the submit-button branches use distinct numbers (114–118, 119,
        /// 120), so swapping between them replaces the node instead of patching it.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The style block sets a white body background for as long as this markup is in the
            // DOM.
            builder.AddMarkupContent(0, "<style>\r\n    body{\r\n        background:#FFF;\r\n    }\r\n</style>\r\n");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "vstack position-relative min-vh-100 h-100 overflow-hidden");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "vstack flex-fill overflow-hidden position-relative");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "screen-overflow");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "screen-register min-vh-100 position-static");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "register-wrapper min-vh-100 vstack transition-default hidden-bg position-relative");

            // Heading block with a link to the root path for users who already have an account.
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "register-heading vstack gap-5px");
            builder.AddMarkupContent(13, "<div class=\"register-heading_title\">Đăng kí</div>\r\n");
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "register-heading_desc heading-4 fw-normal text-white hstack align-items-center gap-2");
            builder.AddMarkupContent(16, "Bạn đã có tài khoản?\r\n");
            builder.OpenElement(17, "a");
            builder.AddAttribute(18, "class", "text-white text-decoration-underline fw-bold");
            builder.AddAttribute(19, "href", "/");
            builder.AddMarkupContent(20, "Đăng nhập\r\n");
            builder.AddMarkupContent(21, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"20\" height=\"20\" viewBox=\"0 0 20 20\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.91076 15.5893C6.58533 15.2639 6.58533 14.7362 6.91076 14.4108L11.3215 10L6.91076 5.5893C6.58533 5.26386 6.58533 4.73622 6.91076 4.41078C7.2362 4.08535 7.76384 4.08535 8.08928 4.41078L13.0893 9.41078C13.4147 9.73622 13.4147 10.2639 13.0893 10.5893L8.08928 15.5893C7.76384 15.9147 7.2362 15.9147 6.91076 15.5893Z\" fill=\"white\"></path></svg>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(22, "\r\n");

            // Form body; both submit buttons are type button, so clicking them runs the Blazor
            // handler rather than a browser form submission.
            builder.OpenElement(23, "div");
            builder.AddAttribute(24, "class", "register-body mt-auto vstack gap-30px position-relative zi-2 bg-white");
            builder.AddMarkupContent(25, "<div class=\"register-body_title fw-normal heading-4\">Vui lòng nhập số điện của bạn</div>\r\n");
            builder.OpenElement(26, "form");
            builder.AddAttribute(27, "action");
            builder.AddAttribute(28, "id", "formRegisterExampleStep1");
            builder.OpenElement(29, "div");
            builder.AddAttribute(30, "class", "vstack gap-30px");
            builder.OpenElement(31, "div");
            builder.AddAttribute(32, "class", "account-form vstack gap-20px");

            // Phone row: the PhonePrefix markup sits beside the bound number input.
            builder.OpenElement(33, "div");
            builder.AddAttribute(34, "class", "flex-fill hstack gap-2 account-form_item");
            builder.AddMarkupContent(35, PhonePrefix);
            builder.OpenElement(36, "input");
            builder.AddAttribute(37, "placeholder", "Số điện thoại");
            builder.AddAttribute(38, "pattern", "[0-9]*");
            builder.AddAttribute(39, "class", "account-form_item__input");
            builder.AddAttribute(40, "type", "number");
            // Value and onchange form a manual two-way binding with invariant culture, and the
            // typed text is stored as a string in InfoModel.Phone. SetUpdatesAttributeName then
            // tells the diff that the browser itself changes value.
            builder.AddAttribute(41, "value", BindConverter.FormatValue(InfoModel.Phone, CultureInfo.InvariantCulture));
            builder.AddAttribute(42, "onchange", EventCallback.Factory.CreateBinder(this, value => InfoModel.Phone = value, InfoModel.Phone, CultureInfo.InvariantCulture));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(43, "\r\n");

            builder.OpenElement(44, "div");
            builder.AddAttribute(45, "class", "flex-fill account-form_item");
            // AddTextInput uses sequence numbers 46 through 51 (the base plus five), so the next
            // literal here is 52; each later field follows the same base-plus-six spacing: 57 to
            // 63, 68 to 74, 79 to 85, 90 to 96.
            AddTextInput(builder, 46, "Tài khoản", "text", InfoModel.UserName, value => InfoModel.UserName = value);
            builder.AddMarkupContent(52, "\r\n");
            // The label wraps a fixed icon; its for attribute is a literal id.
            builder.AddMarkupContent(53, "<label class=\"account-form_item__label\" for=\"inputExample1\">" + UserIcon + "</label>");
            builder.CloseElement();
            builder.AddMarkupContent(54, "\r\n");

            builder.OpenElement(55, "div");
            builder.AddAttribute(56, "class", "flex-fill account-form_item");
            AddTextInput(builder, 57, "Họ và tên", "text", InfoModel.FullName, value => InfoModel.FullName = value);
            builder.AddMarkupContent(63, "\r\n");
            builder.AddMarkupContent(64, "<label class=\"account-form_item__label\" for=\"inputExample1\">" + UserIcon + "</label>");
            builder.CloseElement();
            builder.AddMarkupContent(65, "\r\n");

            builder.OpenElement(66, "div");
            builder.AddAttribute(67, "class", "flex-fill account-form_item");
            AddTextInput(builder, 68, "Mật khẩu", "password", InfoModel.Password, value => InfoModel.Password = value);
            builder.AddMarkupContent(74, "\r\n");
            builder.AddMarkupContent(75, "<label class=\"account-form_item__label\" for=\"inputExample2\">" + LockIcon + "</label>");
            builder.CloseElement();
            builder.AddMarkupContent(76, "\r\n");

            builder.OpenElement(77, "div");
            builder.AddAttribute(78, "class", "flex-fill account-form_item");
            AddTextInput(builder, 79, "Nhập lại mật khẩu", "password", InfoModel.PasswordConfirm, value => InfoModel.PasswordConfirm = value);
            builder.AddMarkupContent(85, "\r\n");
            builder.AddMarkupContent(86, "<label class=\"account-form_item__label\" for=\"inputExample3\">" + LockIcon + "</label>");
            builder.CloseElement();
            builder.AddMarkupContent(87, "\r\n");

            builder.OpenElement(88, "div");
            builder.AddAttribute(89, "class", "flex-fill account-form_item");
            AddTextInput(builder, 90, "Email", "text", InfoModel.Email, value => InfoModel.Email = value);
            builder.AddMarkupContent(96, "\r\n");
            builder.AddMarkupContent(97, "<label class=\"account-form_item__label\" for=\"inputExample4\">" + MailIcon + "</label>");
            builder.CloseElement();
            builder.AddMarkupContent(98, "\r\n");

            // Terms checkbox: each change event writes the parsed boolean into isCheck, and
            // Blazor's re-render after the event switches the submit button.
            builder.OpenElement(99, "div");
            builder.AddAttribute(100, "class", "flex-fill account-form_item account-form_item__checkbox");
            builder.OpenElement(101, "input");
            builder.AddAttribute(102, "type", "checkbox");
            builder.AddAttribute(103, "id", "accept");
            builder.AddAttribute(104, "value", BindConverter.FormatValue(isCheck));
            builder.AddAttribute(105, "onchange", EventCallback.Factory.CreateBinder(this, value => isCheck = value, isCheck));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.AddMarkupContent(106, "\r\n");
            builder.AddMarkupContent(107, "<label class=\"position-relative gray-color\" for=\"accept\">Tôi đã đọc và đồng với</label>\r\n");
            builder.AddMarkupContent(108, "<a href=\"https://shop.example/chuyen-muc/chinh-sach/khach-hang-dat-hang-ho\" class=\"blue-color\">điều khoản và chính sách</a>");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(109, "\r\n");

            builder.OpenElement(110, "div");
            builder.AddAttribute(111, "class", "hstack align-items-center justify-content-center");
            builder.OpenElement(112, "div");
            builder.AddAttribute(113, "class", "d-flex align-items-center flex-fill");
            // Three states: loading shows LoadingButton, accepted terms show the live button, and
            // otherwise a gray markup button with no handler is drawn.
            if (!isLoading)
            {
                if (isCheck)
                {
                    builder.OpenElement(114, "button");
                    builder.AddAttribute(115, "type", "button");
                    builder.AddAttribute(116, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, RegisterAccount));
                    builder.AddAttribute(117, "class", "button-theme button-gradient_green w-100");
                    builder.AddMarkupContent(118, "Đăng ký");
                    builder.CloseElement();
                }
                else
                {
                    builder.AddMarkupContent(119, "<button type=\"button\" class=\"button-theme button-background_gray w-100\">Đăng ký</button>");
                }
            }
            else
            {
                builder.AddMarkupContent(120, LoadingButton);
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(121, "\r\n\r\n");

            // Success modal opened by id modal-register. Bootstrap's static backdrop and disabled
            // keyboard mean it closes only through its own button.
            builder.OpenElement(122, "div");
            builder.AddAttribute(123, "class", "modal modal-bottom fade modal-notification");
            builder.AddAttribute(124, "id", "modal-register");
            builder.AddAttribute(125, "data-bs-backdrop", "static");
            builder.AddAttribute(126, "data-bs-keyboard", "false");
            builder.OpenElement(127, "div");
            builder.AddAttribute(128, "class", "modal-dialog modal-dialog-centered");
            builder.OpenElement(129, "div");
            builder.AddAttribute(130, "class", "modal-content border-0");
            builder.OpenElement(131, "div");
            builder.AddAttribute(132, "class", "modal-body bg-white");
            builder.OpenElement(133, "div");
            builder.AddAttribute(134, "class", "vstack align-items-center justify-content-center gap-15px");
            builder.AddMarkupContent(135, SuccessIcon + "\r\n");
            builder.OpenElement(136, "div");
            builder.AddAttribute(137, "class", "heading-3 text-black text-center");
            // AddContent writes Content as text, not markup, so the server's description strings
            // are not interpreted as HTML.
            builder.AddContent(138, Content);
            builder.CloseElement();
            builder.AddMarkupContent(139, "\r\n");
            builder.OpenElement(140, "div");
            builder.AddAttribute(141, "class", "text-center hstack gap-2 w-100");
            builder.OpenElement(142, "button");
            builder.AddAttribute(143, "type", "button");
            // The button both navigates through Login and closes the modal through Bootstrap's
            // data-bs-dismiss attribute.
            builder.AddAttribute(144, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Login));
            builder.AddAttribute(145, "data-bs-dismiss", "modal");
            builder.AddAttribute(146, "class", "button-theme button-outline_green flex-fill w-50");
            builder.AddMarkupContent(147, "Đăng nhập");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(148, "\r\n");

            // Content is passed again on every render, so the component receives whichever message
            // RegisterAccount set last.
            builder.OpenComponent<PopupNotification>(149);
            builder.AddComponentParameter(150, "Content", Content);
            builder.CloseComponent();
        }

        /// <summary>
        /// Emits one bound input and consumes six consecutive sequence numbers, from sequence
        /// through sequence+5. Adding an attribute here means shifting the literal numbers that
        /// each caller uses after it.
        /// </summary>
        private void AddTextInput(RenderTreeBuilder builder, int sequence, string placeholder, string type, string value, Action<string> setValue)
        {
            builder.OpenElement(sequence, "input");
            builder.AddAttribute(sequence + 1, "placeholder", placeholder);
            builder.AddAttribute(sequence + 2, "class", "account-form_item__input");
            builder.AddAttribute(sequence + 3, "type", type);
            builder.AddAttribute(sequence + 4, "value", BindConverter.FormatValue(value));
            // The binder writes the changed text through setValue; the value passed with it is the
            // current value used for the binding.
            builder.AddAttribute(sequence + 5, "onchange", EventCallback.Factory.CreateBinder(this, setValue, value));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
        }

        /// <summary>
        /// JavaScript interop is not available before the first render, so module imports and the
        /// intro animation run here, only once.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // Clears everything held through SecureStorage.RemoveAll each time the page is
                // first rendered.
                SecureStorage.RemoveAll();
                // Both imports are awaited in order before handleScreenIntro runs, and that call
                // needs the app.js module stored in file.
                var t = await JS.InvokeAsync<IJSObjectReference>("import", "/theme/assets/js/app.js");
                file = new Lazy<IJSObjectReference>(t);
                t = await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js");
                tt = new Lazy<IJSObjectReference>(t);
                await file.Value.InvokeVoidAsync("handleScreenIntro");
                // Re-renders once the modules are in place.
                StateHasChanged();
            }

        }
        /// <summary>
        /// Validates the form step by step, stops at the first failing rule, and reports it by
        /// setting Content and opening a modal. Only when every rule passes is api.Register called.
        /// Each branch falls through to the final reset of isLoading.
        /// </summary>
        private async Task RegisterAccount()
        {
            // Setting isLoading and rendering immediately swaps in the handler-less LoadingButton
            // before any awaited work begins.
            isLoading = true;
            StateHasChanged();
           // Required fields are checked for null or empty only. PasswordConfirm is not in this
           // list, but it is compared later, so an empty confirmation fails there unless Password
           // is also empty.
           if(isCheck && !string.IsNullOrEmpty(InfoModel.UserName) && !string.IsNullOrEmpty(InfoModel.FullName) && !string.IsNullOrEmpty(InfoModel.Password) && !string.IsNullOrEmpty(InfoModel.Email) && !string.IsNullOrEmpty(InfoModel.Phone))
            {
                // Sanitizing before the length and letter checks changes their outcome. For
                // example, "abc def-ghij" (12 characters) becomes "abcdefghij" (10) and passes the
                // limit, while "!!!" becomes "" and fails CheckUser.
                InfoModel.UserName = RemoveSpecialCharacters(InfoModel.UserName);
                // The phone format is checked before the username rules, so a form with several
                // bad fields reports the phone first.
                if (!IsPhoneNumber(InfoModel.Phone))
                {
                    Content = "Số điện thoại không đúng định dạng";
                    await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                }
                else if(!CheckUser(InfoModel.UserName))
                {
                    Content = "Tài khoản gồm CHỮ hoặc CHỮ và SỐ";
                    await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                }
                else if (InfoModel.UserName.Length > 10)
                {
                    Content = "Tài khoản có tối đa 10 ký tự";
                    await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                }
                else if (!CheckMail(InfoModel.Email))
                {
                    Content = "Vui lòng nhập email đúng";
                    await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                }
                else
                {
                    // Uses ordinal, case-sensitive string equality, so "Abc1" and "abc1" do not
                    // match.
                    if (InfoModel.Password == InfoModel.PasswordConfirm )
                    {
                        // Only this branch reaches the server; the user name in InfoModel has
                        // already been sanitized.
                        var check = await api.Register(InfoModel);
                        if (check == Const.Enum.RegisterStatusEnum.ThanhCong)
                        {
                            Content = "Đăng ký thành công";
                            await tt.Value.InvokeVoidAsync("openModal", "modal-register");
                        }
                        else
                        {
                            // TrungUser, TrungEmail and TrungSDT each show their own Description
                            // text through EnumsNET; any other non-ThanhCong result falls back to
                            // KhongThanhCong's Description.
                            if (check == Const.Enum.RegisterStatusEnum.TrungUser)
                            {
                                Content = Const.Enum.RegisterStatusEnum.TrungUser.AsString(EnumFormat.Description);
                            }
                            else if (check == Const.Enum.RegisterStatusEnum.TrungEmail)
                            {
                                Content = Const.Enum.RegisterStatusEnum.TrungEmail.AsString(EnumFormat.Description);
                            }
                            else if (check == Const.Enum.RegisterStatusEnum.TrungSDT)
                            {
                                Content = Const.Enum.RegisterStatusEnum.TrungSDT.AsString(EnumFormat.Description);
                            }
                            else
                            {
                                Content = Const.Enum.RegisterStatusEnum.KhongThanhCong.AsString(EnumFormat.Description);
                            }
                            await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                        }
                    }
                    else
                    {
                        Content = "Vui lòng xác nhận lại mật khẩu";
                        await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
                    }
                }
            }
            else
            {
                Content = "Vui lòng nhập đủ thông tin của bạn";
                await tt.Value.InvokeVoidAsync("openModal", "modal-fail");
            }
            // Reached after every validation branch, restoring the normal or gray button on the
            // next render.
            isLoading = false;
            StateHasChanged();
        }
        private bool CheckMail(string emailaddress)
        {
            try
            {
                MailAddress m = new MailAddress(emailaddress);

                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }
        /// <summary>
        /// Keeps only ASCII digits, ASCII letters, '.' and '_', in their original order. For
        /// example, "Nguyễn_01 " becomes "Nguyn_01", and an empty input returns an empty string.
        /// </summary>
        private string RemoveSpecialCharacters(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '.' || c == '_')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Regex.Match searches anywhere in the string, because the pattern is not anchored at the
        /// start. For example, "0912345678" matches, since "09" is followed by eight digits and
        /// then the end of the string, while "12345" has no allowed prefix and fails.
        /// </summary>
        static bool IsPhoneNumber(string number)
        {
            return Regex.Match(number, @"(84|0[3|5|7|8|9])+([0-9]{8})\b").Success;
        }
        /// <summary>
        /// Client-side navigation to the root path, without a full page reload and without
        /// replacing the history entry.
        /// </summary>
        private void Login()
        {
            NavigationManager.NavigateTo("/", false, false);
        }
        /// <summary>
        /// Passes when the name contains at least one upper- or lower-case letter; a digits-only
        /// name such as "12345" fails, while "a1" passes. After sanitizing, only ASCII letters can
        /// satisfy it.
        /// </summary>
        private bool CheckUser(string user)
        {
            bool check = false;
            if ( HasUpperCaseLetter (user) || HasLowerCaseLetter(user))
            {
                check = true;
            }
            return check;
        }
        /// <summary>
        /// Uses Char.IsUpper, which also accepts non-ASCII upper-case letters; an empty string
        /// returns false.
        /// </summary>
        public static bool HasUpperCaseLetter(string password)
        {
            return password.Any(c => Char.IsUpper(c));
        }
        /// <summary>
        /// Uses Char.IsLower, which also accepts non-ASCII lower-case letters; an empty string
        /// returns false.
        /// </summary>
        public static bool HasLowerCaseLetter(string password)
        {
            return password.Any(c => Char.IsLower(c));
        }
    }
}

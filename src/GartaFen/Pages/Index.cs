using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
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
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;

namespace GartaFen.Pages
{
    [Route("/trang-chu")]
    public class Index : ComponentBase, IDisposable
    {
        private const string ToolsUrl = "https://extensions.example/order-plugin";

        private const string FeatureItemClass = "feature-item position-relative text-center h-100 bg-white vstack align-items-center justify-content-center";

        private const string ArrowIcon =
            """<svg xmlns="http://www.w3.org/2000/svg" width="20" height="21" viewBox="0 0 20 21" fill="none">"""
            + """<path fill-rule="evenodd" clip-rule="evenodd" d="M6.91083 15.7626C6.58539 15.4371 6.58539 14.9095 6.91083 14.5841L11.3216 10.1733L6.91083 5.76257C6.58539 5.43714 6.58539 4.9095 6.91083 4.58406C7.23626 4.25863 7.7639 4.25862 8.08934 4.58406L13.0893 9.58406C13.4148 9.9095 13.4148 10.4371 13.0893 10.7626L8.08934 15.7626C7.7639 16.088 7.23626 16.088 6.91083 15.7626Z" fill="#1A8917"></path></svg>""";

        private const string EyeIcon =
            """<svg xmlns="http://www.w3.org/2000/svg" width="24" height="24" viewBox="0 0 24 24" fill="none">"""
            + """<path d="M21.25 9.14969C18.94 5.51969 15.56 3.42969 12 3.42969C10.22 3.42969 8.49 3.94969 6.91 4.91969C5.33 5.89969 3.91 7.32969 2.75 9.14969C1.75 10.7197 1.75 13.2697 2.75 14.8397C5.06 18.4797 8.44 20.5597 12 20.5597C13.78 20.5597 15.51 20.0397 17.09 19.0697C18.67 18.0897 20.09 16.6597 21.25 14.8397C22.25 13.2797 22.25 10.7197 21.25 9.14969ZM12 16.0397C9.76 16.0397 7.96 14.2297 7.96 11.9997C7.96 9.76969 9.76 7.95969 12 7.95969C14.24 7.95969 16.04 9.76969 16.04 11.9997C16.04 14.2297 14.24 16.0397 12 16.0397Z" fill="#212C28"></path>"""
            + """<path d="M11.9999 9.13965C10.4299 9.13965 9.1499 10.4196 9.1499 11.9996C9.1499 13.5696 10.4299 14.8496 11.9999 14.8496C13.5699 14.8496 14.8599 13.5696 14.8599 11.9996C14.8599 10.4296 13.5699 9.13965 11.9999 9.13965Z" fill="#212C28"></path></svg>""";

        private const string PlusIcon =
            """<svg xmlns="http://www.w3.org/2000/svg" width="25" height="25" viewBox="0 0 25 25" fill="none">"""
            + """<path fill-rule="evenodd" clip-rule="evenodd" d="M1.96882 12.0763C1.96096 6.00122 6.87945 1.06998 12.9546 1.06212C19.0297 1.05426 23.9609 5.97275 23.9688 12.0479C23.9767 18.123 19.0582 23.0542 12.9831 23.0621C6.90792 23.07 1.97669 18.1515 1.96882 12.0763ZM12.9572 3.06212C7.98661 3.06855 3.96239 7.1032 3.96882 12.0738C3.97526 17.0443 8.0099 21.0685 12.9805 21.0621C17.951 21.0557 21.9752 17.021 21.9688 12.0505C21.9624 7.0799 17.9277 3.05569 12.9572 3.06212ZM12.9623 7.06211C13.5146 7.0614 13.9629 7.50854 13.9636 8.06082L13.9675 11.0608L16.9675 11.0569C17.5198 11.0562 17.9681 11.5034 17.9688 12.0556C17.9695 12.6079 17.5224 13.0562 16.9701 13.0569L13.9701 13.0608L13.974 16.0608C13.9747 16.6131 13.5276 17.0614 12.9753 17.0621C12.423 17.0628 11.9747 16.6157 11.974 16.0634L11.9701 13.0634L8.97011 13.0673C8.41783 13.068 7.96953 12.6209 7.96882 12.0686C7.96811 11.5163 8.41524 11.068 8.96753 11.0673L11.9675 11.0634L11.9636 8.06341C11.9629 7.51112 12.4101 7.06283 12.9623 7.06211Z" fill="white"></path>"""
            + """<path opacity="0.3" fill-rule="evenodd" clip-rule="evenodd" d="M3.96892 12.0737C3.96249 7.10316 7.98671 3.06852 12.9573 3.06208C17.9278 3.05565 21.9625 7.07987 21.9689 12.0504C21.9753 17.021 17.9511 21.0556 12.9806 21.0621C8.01 21.0685 3.97535 17.0443 3.96892 12.0737ZM12.9624 7.06208C13.5147 7.06137 13.963 7.5085 13.9637 8.06079L13.9676 11.0608L16.9676 11.0569C17.5199 11.0562 17.9682 11.5033 17.9689 12.0556C17.9696 12.6079 17.5225 13.0562 16.9702 13.0569L13.9702 13.0608L13.9741 16.0608C13.9748 16.6131 13.5277 17.0614 12.9754 17.0621C12.4231 17.0628 11.9748 16.6157 11.9741 16.0634L11.9702 13.0634L8.97021 13.0673C8.41793 13.068 7.96963 12.6208 7.96892 12.0685C7.9682 11.5163 8.41534 11.068 8.96762 11.0673L11.9676 11.0634L11.9637 8.06337C11.963 7.51109 12.4102 7.06279 12.9624 7.06208Z" fill="white"></path></svg>""";

        private const string IconExchangeRate =
            """<svg xmlns="http://www.w3.org/2000/svg" width="24" height="25" viewBox="0 0 24 25" fill="none">"""
            + """<path d="M2 2.17334V19.1733C2 20.8333 3.34 22.1733 5 22.1733H22" stroke="#1A8917" stroke-width="1.5" stroke-miterlimit="10" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.4" d="M5 17.1733L9.59 11.8134C10.35 10.9334 11.7 10.8733 12.52 11.7033L13.47 12.6534C14.29 13.4734 15.64 13.4233 16.4 12.5433L21 7.17334" stroke="#1A8917" stroke-width="1.5" stroke-miterlimit="10" stroke-linecap="round" stroke-linejoin="round"></path></svg>""";

        private const string IconFee =
            """<svg xmlns="http://www.w3.org/2000/svg" width="25" height="25" viewBox="0 0 25 25" fill="none">"""
            + """<path d="M10.3333 22.1733H14.3333C19.3333 22.1733 21.3333 20.1733 21.3333 15.1733V9.17334C21.3333 4.17334 19.3333 2.17334 14.3333 2.17334H10.3333C5.33325 2.17334 3.33325 4.17334 3.33325 9.17334V15.1733C3.33325 20.1733 5.33325 22.1733 10.3333 22.1733Z" stroke="#0077AA" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.4" d="M16.8333 7.75336V8.75336C16.8333 9.57336 16.1633 10.2534 15.3333 10.2534H9.33325C8.51325 10.2534 7.83325 9.58336 7.83325 8.75336V7.75336C7.83325 6.93336 8.50325 6.25336 9.33325 6.25336H15.3333C16.1633 6.25336 16.8333 6.92336 16.8333 7.75336Z" stroke="#0077AA" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.4" d="M8.46937 14.1733H8.48092" stroke="#0077AA" stroke-width="2" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.4" d="M12.3285 14.1733H12.3401" stroke="#0077AA" stroke-width="2" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.4" d="M16.1876 14.1733H16.1992" stroke="#0077AA" stroke-width="2" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.4" d="M8.46937 17.6733H8.48092" stroke="#0077AA" stroke-width="2" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.4" d="M12.3285 17.6733H12.3401" stroke="#0077AA" stroke-width="2" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.4" d="M16.1876 17.6733H16.1992" stroke="#0077AA" stroke-width="2" stroke-linecap="round" stroke-linejoin="round"></path></svg>""";

        private const string IconTruck =
            """<svg xmlns="http://www.w3.org/2000/svg" width="25" height="25" viewBox="0 0 25 25" fill="none">"""
            + """<path opacity="0.4" d="M12.6667 14.1733H13.6667C14.7667 14.1733 15.6667 13.2733 15.6667 12.1733V2.17334H6.66675C5.16675 2.17334 3.85676 3.00333 3.17676 4.22333" stroke="#E9750E" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M2.66675 17.1733C2.66675 18.8333 4.00675 20.1733 5.66675 20.1733H6.66675C6.66675 19.0733 7.56675 18.1733 8.66675 18.1733C9.76675 18.1733 10.6667 19.0733 10.6667 20.1733H14.6667C14.6667 19.0733 15.5667 18.1733 16.6667 18.1733C17.7667 18.1733 18.6667 19.0733 18.6667 20.1733H19.6667C21.3267 20.1733 22.6667 18.8333 22.6667 17.1733V14.1733H19.6667C19.1167 14.1733 18.6667 13.7233 18.6667 13.1733V10.1733C18.6667 9.62334 19.1167 9.17334 19.6667 9.17334H20.9567L19.2468 6.18335C18.8868 5.56335 18.2268 5.17334 17.5068 5.17334H15.6667V12.1733C15.6667 13.2733 14.7667 14.1733 13.6667 14.1733H12.6667" stroke="#E9750E" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M8.66675 22.1733C9.77132 22.1733 10.6667 21.2779 10.6667 20.1733C10.6667 19.0688 9.77132 18.1733 8.66675 18.1733C7.56218 18.1733 6.66675 19.0688 6.66675 20.1733C6.66675 21.2779 7.56218 22.1733 8.66675 22.1733Z" stroke="#E9750E" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M16.6667 22.1733C17.7713 22.1733 18.6667 21.2779 18.6667 20.1733C18.6667 19.0688 17.7713 18.1733 16.6667 18.1733C15.5622 18.1733 14.6667 19.0688 14.6667 20.1733C14.6667 21.2779 15.5622 22.1733 16.6667 22.1733Z" stroke="#E9750E" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M22.6667 12.1733V14.1733H19.6667C19.1167 14.1733 18.6667 13.7233 18.6667 13.1733V10.1733C18.6667 9.62334 19.1167 9.17334 19.6667 9.17334H20.9567L22.6667 12.1733Z" stroke="#E9750E" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M2.66675 8.17334H8.66675" stroke="#E9750E" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M2.66675 11.1733H6.66675" stroke="#E9750E" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M2.66675 14.1733H4.66675" stroke="#E9750E" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path></svg>""";

        private const string IconEmail =
            """<svg xmlns="http://www.w3.org/2000/svg" width="24" height="25" viewBox="0 0 24 25" fill="none">"""
            + """<path d="M12 20.6733H7C4 20.6733 2 19.1733 2 15.6733V8.67334C2 5.17334 4 3.67334 7 3.67334H17C20 3.67334 22 5.17334 22 8.67334V11.6733" stroke="#EF5DA8" stroke-width="1.5" stroke-miterlimit="10" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.4" d="M17 9.17334L13.87 11.6733C12.84 12.4933 11.15 12.4933 10.12 11.6733L7 9.17334" stroke="#EF5DA8" stroke-width="1.5" stroke-miterlimit="10" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<g opacity="0.4"><path d="M18.2 21.5733C19.9673 21.5733 21.4 20.1407 21.4 18.3734C21.4 16.606 19.9673 15.1733 18.2 15.1733C16.4327 15.1733 15 16.606 15 18.3734C15 20.1407 16.4327 21.5733 18.2 21.5733Z" stroke="#EF5DA8" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M22 22.1733L21 21.1733" stroke="#EF5DA8" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path></g></svg>""";

        private const string IconAddress =
            """<svg xmlns="http://www.w3.org/2000/svg" width="24" height="25" viewBox="0 0 24 25" fill="none">"""
            + """<path d="M2 22.1733H22" stroke="#5D5FEF" stroke-width="1.5" stroke-miterlimit="10" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M2.94995 22.1734L2.99995 10.1433C2.99995 9.53333 3.28995 8.95338 3.76995 8.57338L10.77 3.12337C11.49 2.56337 12.5 2.56337 13.23 3.12337L20.23 8.56337C20.72 8.94337 21 9.52333 21 10.1433V22.1734" stroke="#5D5FEF" stroke-width="1.5" stroke-miterlimit="10" stroke-linejoin="round"></path>"""
            + """<path opacity="0.4" d="M15.5 11.1733H8.5C7.67 11.1733 7 11.8433 7 12.6733V22.1733H17V12.6733C17 11.8433 16.33 11.1733 15.5 11.1733Z" stroke="#5D5FEF" stroke-width="1.5" stroke-miterlimit="10" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M10 16.4233V17.9233" stroke="#5D5FEF" stroke-width="1.5" stroke-miterlimit="10" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.4" d="M10.5 7.67334H13.5" stroke="#5D5FEF" stroke-width="1.5" stroke-miterlimit="10" stroke-linecap="round" stroke-linejoin="round"></path></svg>""";

        private const string IconAffiliate =
            """<svg xmlns="http://www.w3.org/2000/svg" width="25" height="25" viewBox="0 0 25 25" fill="none">"""
            + """<path opacity="0.34" d="M17.2932 6.34332C19.2932 7.73332 20.6732 9.94332 20.9532 12.4933" stroke="#FF4545" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.34" d="M3.82324 12.5433C4.08324 10.0033 5.44324 7.79331 7.42324 6.39331" stroke="#FF4545" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.34" d="M8.52319 21.1133C9.68319 21.7033 11.0032 22.0333 12.3932 22.0333C13.7332 22.0333 14.9932 21.7333 16.1232 21.1833" stroke="#FF4545" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M12.3933 7.87335C13.9286 7.87335 15.1733 6.62871 15.1733 5.09335C15.1733 3.558 13.9286 2.31335 12.3933 2.31335C10.8579 2.31335 9.61328 3.558 9.61328 5.09335C9.61328 6.62871 10.8579 7.87335 12.3933 7.87335Z" stroke="#FF4545" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M5.1633 20.0933C6.69865 20.0933 7.9433 18.8487 7.9433 17.3133C7.9433 15.778 6.69865 14.5333 5.1633 14.5333C3.62795 14.5333 2.3833 15.778 2.3833 17.3133C2.3833 18.8487 3.62795 20.0933 5.1633 20.0933Z" stroke="#FF4545" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M19.5031 20.0933C21.0385 20.0933 22.2831 18.8487 22.2831 17.3133C22.2831 15.778 21.0385 14.5333 19.5031 14.5333C17.9678 14.5333 16.7231 15.778 16.7231 17.3133C16.7231 18.8487 17.9678 20.0933 19.5031 20.0933Z" stroke="#FF4545" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path></svg>""";

        private const string IconTools =
            """<svg xmlns="http://www.w3.org/2000/svg" width="25" height="25" viewBox="0 0 25 25" fill="none">"""
            + """<path d="M13.5867 2.43337L20.0967 5.94337C20.8567 6.35337 20.8567 7.52337 20.0967 7.93337L13.5867 11.4434C13.0067 11.7534 12.3267 11.7534 11.7467 11.4434L5.23675 7.93337C4.47675 7.52337 4.47675 6.35337 5.23675 5.94337L11.7467 2.43337C12.3267 2.12337 13.0067 2.12337 13.5867 2.43337Z" stroke="#1A8917" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.4" d="M4.27675 10.3033L10.3267 13.3333C11.0767 13.7133 11.5567 14.4833 11.5567 15.3233V21.0433C11.5567 21.8733 10.6867 22.4033 9.94675 22.0333L3.89675 19.0033C3.14675 18.6233 2.66675 17.8533 2.66675 17.0133V11.2933C2.66675 10.4633 3.53675 9.93333 4.27675 10.3033Z" stroke="#1A8917" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.4" d="M21.0569 10.3033L15.0069 13.3333C14.2569 13.7133 13.7769 14.4833 13.7769 15.3233V21.0433C13.7769 21.8733 14.6469 22.4033 15.3869 22.0333L21.4369 19.0033C22.1869 18.6233 22.6669 17.8533 22.6669 17.0133V11.2933C22.6669 10.4633 21.7969 9.93333 21.0569 10.3033Z" stroke="#1A8917" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path></svg>""";

        private const string IconAccount =
            """<svg style="width: 26px; height: 25px; color: cadetblue;" xmlns="http://www.w3.org/2000/svg" width="16" height="16" fill="currentColor" class="bi bi-person-check" viewBox="0 0 16 16">"""
            + """<path d="M12.5 16a3.5 3.5 0 1 0 0-7 3.5 3.5 0 0 0 0 7Zm1.679-4.493-1.335 2.226a.75.75 0 0 1-1.174.144l-.774-.773a.5.5 0 0 1 .708-.708l.547.548 1.17-1.951a.5.5 0 1 1 .858.514ZM11 5a3 3 0 1 1-6 0 3 3 0 0 1 6 0ZM8 7a2 2 0 1 0 0-4 2 2 0 0 0 0 4Z"></path>"""
            + """<path d="M8.256 14a4.474 4.474 0 0 1-.229-1.004H3c.001-.246.154-.986.832-1.664C4.484 10.68 5.711 10 8 10c.26 0 .507.009.74.025.226-.341.496-.65.804-.918C9.077 9.038 8.564 9 8 9c-5 0-6 3-6 4s1 1 1 1h5.256Z"></path></svg>""";

        private const string Icon1688 = """<img src="/theme/assets/images/icon/motsautamtam.jpg" style="width: 22px; border-radius: 5px;">""";
        private const string IconTmall = """<img src="/theme/assets/images/icon/trangtmall.png" style="width: 30px; border-radius: 5px;">""";
        private const string IconTaobao = """<img src="/theme/assets/images/icon/trangtaobao.png" style="width: 40px; border-radius: 5px;">""";

        private const string IconShipping =
            """<svg xmlns="http://www.w3.org/2000/svg" width="28" height="29" viewBox="0 0 28 29" fill="none">"""
            + """<path d="M25.0429 18.7733C25.3688 18.7733 25.6248 19.0294 25.6248 19.3553V20.5191C25.6248 22.451 24.0653 24.0105 22.1333 24.0105C22.1333 22.0902 20.5622 20.5191 18.6419 20.5191C16.7216 20.5191 15.1504 22.0902 15.1504 24.0105H12.8228C12.8228 22.0902 11.2516 20.5191 9.33131 20.5191C7.41101 20.5191 5.83985 22.0902 5.83985 24.0105C3.90791 24.0105 2.34839 22.451 2.34839 20.5191V18.1914C2.34839 17.5513 2.87211 17.0276 3.51221 17.0276H14.5685C16.1746 17.0276 17.4781 15.7241 17.4781 14.1181V7.71704C17.4781 7.07694 18.0018 6.55322 18.6419 6.55322H19.6195C20.4574 6.55322 21.2256 7.00711 21.6445 7.72868L22.3894 9.03216C22.4941 9.21837 22.3545 9.46278 22.1333 9.46278C20.5273 9.46278 19.2238 10.7663 19.2238 12.3723V15.8638C19.2238 17.4699 20.5273 18.7733 22.1333 18.7733H25.0429Z" fill="#FFF6EE"></path>"""
            + """<path d="M9.3313 26.3381C10.6168 26.3381 11.6589 25.296 11.6589 24.0105C11.6589 22.725 10.6168 21.6829 9.3313 21.6829C8.04578 21.6829 7.00366 22.725 7.00366 24.0105C7.00366 25.296 8.04578 26.3381 9.3313 26.3381Z" fill="#F0F8EF"></path>"""
            + """<path d="M18.6419 26.3381C19.9274 26.3381 20.9695 25.296 20.9695 24.0105C20.9695 22.725 19.9274 21.6829 18.6419 21.6829C17.3563 21.6829 16.3142 22.725 16.3142 24.0105C16.3142 25.296 17.3563 26.3381 18.6419 26.3381Z" fill="#F0F8EF"></path>"""
            + """<path d="M25.6248 15.3168V17.0276H22.1333C21.4932 17.0276 20.9695 16.5039 20.9695 15.8638V12.3723C20.9695 11.7322 21.4932 11.2085 22.1333 11.2085H23.6346L25.3222 14.1646C25.52 14.5137 25.6248 14.9094 25.6248 15.3168Z" fill="#F0F8EF"></path>"""
            + """<path d="M15.2435 3.06177H6.64289C4.55965 3.06177 2.81392 4.55146 2.42986 6.52995H7.51575C7.95801 6.52995 8.30715 6.89074 8.30715 7.33299C8.30715 7.77524 7.95801 8.12439 7.51575 8.12439H2.34839V9.73046H5.37432C5.81658 9.73046 6.17736 10.0912 6.17736 10.5335C6.17736 10.9758 5.81658 11.3249 5.37432 11.3249H2.34839V12.931H3.24453C3.68678 12.931 4.04757 13.2918 4.04757 13.734C4.04757 14.1763 3.68678 14.5254 3.24453 14.5254H2.34839V14.7931C2.34839 15.4332 2.87211 15.9569 3.51221 15.9569H14.1612C15.3483 15.9569 16.3142 14.9909 16.3142 13.8038V4.13248C16.3142 3.53893 15.8371 3.06177 15.2435 3.06177Z" fill="#F0F8EF"></path>"""
            + """<path d="M2.42992 6.52991H2.25535H1.1148C0.672552 6.52991 0.311768 6.89069 0.311768 7.33294C0.311768 7.7752 0.672552 8.12434 1.1148 8.12434H2.17388H2.34845V7.35622C2.34845 7.0769 2.38337 6.79759 2.42992 6.52991Z" fill="#F0F8EF"></path>"""
            + """<path d="M2.17388 9.73047H1.1148C0.672552 9.73047 0.311768 10.0913 0.311768 10.5335C0.311768 10.9758 0.672552 11.3249 1.1148 11.3249H2.17388H2.34845V9.73047H2.17388Z" fill="#F0F8EF"></path>"""
            + """<path d="M2.17388 12.9309H1.1148C0.672552 12.9309 0.311768 13.2917 0.311768 13.7339C0.311768 14.1762 0.672552 14.5253 1.1148 14.5253H2.17388H2.34845V12.9309H2.17388Z" fill="#F0F8EF"></path></svg>""";

        private const string IconCard =
            """<svg xmlns="http://www.w3.org/2000/svg" width="28" height="29" viewBox="0 0 28 29" fill="none">"""
            + """<path fill-rule="evenodd" clip-rule="evenodd" d="M23.7886 5.3894H4.18457C2.52772 5.3894 1.18457 6.73255 1.18457 8.3894V10.3085H26.7886V8.3894C26.7886 6.73255 25.4455 5.3894 23.7886 5.3894ZM1.18457 21.0105V12.1085H26.7886V21.0105C26.7886 22.6674 25.4455 24.0105 23.7886 24.0105H4.18457C2.52772 24.0105 1.18457 22.6674 1.18457 21.0105ZM15.1504 17.2914C14.6534 17.2914 14.2504 17.6944 14.2504 18.1914C14.2504 18.6885 14.6534 19.0914 15.1504 19.0914H20.9695C21.4666 19.0914 21.8695 18.6885 21.8695 18.1914C21.8695 17.6944 21.4666 17.2914 20.9695 17.2914H15.1504Z" fill="#F0F8EF"></path></svg>""";

        private const string IconWarehouse =
            """<svg xmlns="http://www.w3.org/2000/svg" width="28" height="29" viewBox="0 0 28 29" fill="none">"""
            + """<path d="M23.3436 8.33819L16.64 3.64799C14.8128 2.36779 12.008 2.43762 10.2507 3.79929L4.41991 8.34983C3.25609 9.25761 2.33667 11.1197 2.33667 12.5861V20.6165C2.33667 23.5842 4.74578 26.005 7.71352 26.005H20.2595C23.2273 26.005 25.6364 23.5959 25.6364 20.6281V12.7374C25.6364 11.1663 24.6238 9.23433 23.3436 8.33819ZM14.8594 21.3497C14.8594 21.8269 14.4637 22.2226 13.9865 22.2226C13.5094 22.2226 13.1137 21.8269 13.1137 21.3497V17.8582C13.1137 17.3811 13.5094 16.9854 13.9865 16.9854C14.4637 16.9854 14.8594 17.3811 14.8594 17.8582V21.3497Z" fill="#F0F8EF"></path></svg>""";

        private const string IconComplaint =
            """<svg xmlns="http://www.w3.org/2000/svg" width="28" height="29" viewBox="0 0 28 29" fill="none">"""
            + """<path d="M20.9928 14.7508L19.573 13.3309C19.2355 13.04 19.0376 12.6094 19.026 12.1322C19.0027 11.6085 19.2122 11.0848 19.5963 10.7007L20.9928 9.3041C22.2032 8.09373 22.6571 6.92991 22.273 6.01049C21.9006 5.10271 20.7484 4.60227 19.0493 4.60227H6.88733V3.60138C6.88733 3.12421 6.49163 2.72852 6.01447 2.72852C5.5373 2.72852 5.1416 3.12421 5.1416 3.60138V25.1321C5.1416 25.6092 5.5373 26.0049 6.01447 26.0049C6.49163 26.0049 6.88733 25.6092 6.88733 25.1321V19.4526H19.0493C20.7252 19.4526 21.8541 18.9405 22.2381 18.0211C22.6222 17.1017 22.1799 15.9495 20.9928 14.7508Z" fill="#F0F8EF"></path></svg>""";

        private const string IconOrdersTab =
            """<svg xmlns="http://www.w3.org/2000/svg" width="24" height="25" viewBox="0 0 24 25" fill="none">"""
            + """<path d="M3.16992 7.94666L11.9999 13.0566L20.7699 7.97662" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M12 22.1166V13.0466" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M2.39014 9.67666C2.39014 8.29666 3.38012 6.61668 4.59012 5.94668L9.93011 2.97665C11.0701 2.34665 12.9401 2.34665 14.0801 2.97665L19.4201 5.94668C20.6301 6.61668 21.6201 8.29666 21.6201 9.67666V15.3267C21.6201 16.7067 20.6301 18.3867 19.4201 19.0567L14.0801 22.0267C12.9401 22.6567 11.0701 22.6567 9.93011 22.0267L4.59012 19.0567C3.38012 18.3867 2.39014 16.7067 2.39014 15.3267V14.5067" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path d="M17.0002 13.7467V10.0867L10.9302 6.57672L9.88025 5.97668L7.51025 4.60669" stroke-width="1.5" stroke-linecap="round" stroke-linejoin="round"></path></svg>""";

        private const string IconFinanceTab =
            """<svg xmlns="http://www.w3.org/2000/svg" width="24" height="25" viewBox="0 0 24 25" fill="none">"""
            + """<path d="M2 2.50671V19.5067C2 21.1667 3.34 22.5067 5 22.5067H22" stroke-width="1.5" stroke-miterlimit="10" stroke-linecap="round" stroke-linejoin="round"></path>"""
            + """<path opacity="0.4" d="M5 17.5067L9.59 12.1467C10.35 11.2667 11.7 11.2067 12.52 12.0367L13.47 12.9867C14.29 13.8067 15.64 13.7567 16.4 12.8767L21 7.50671" stroke-width="1.5" stroke-miterlimit="10" stroke-linecap="round" stroke-linejoin="round"></path></svg>""";

        private const string GradientLine =
            """<svg xmlns="http://www.w3.org/2000/svg" width="30" height="23" viewBox="0 0 30 23" fill="none"><rect y="9.50671" width="30" height="8" rx="4" fill="url(#paint0_linear_2747_39787)"></rect>"""
            + """<defs><linearGradient id="paint0_linear_2747_39787" x1="37.3359" y1="13.5067" x2="-11.8157" y2="13.705" gradientUnits="userSpaceOnUse"><stop stop-color="#8DC63F"></stop>"""
            + """<stop offset="1" stop-color="#009444"></stop></linearGradient></defs></svg>""";

        private const string TotalIcon =
            """<svg xmlns="http://www.w3.org/2000/svg" width="24" height="24" viewBox="0 0 24 24" fill="none"><circle cx="12" cy="12" r="12" fill="#1A8917"></circle>"""
            + """<path d="M16.1403 18L8.86159 18C8.52939 18.0002 8.22759 17.7969 8.08759 17.479C7.93857 17.1539 7.98217 16.767 8.19951 16.488C8.21544 16.4672 8.23304 16.4479 8.2519 16.43L12.5733 12.3736C12.6744 12.2787 12.7322 12.1428 12.7322 12.0001C12.7322 11.8574 12.6744 11.7213 12.5733 11.6266L8.2519 7.57C8.23304 7.5523 8.21544 7.53283 8.19951 7.51203C7.98217 7.23303 7.93858 6.84606 8.08759 6.52105C8.22759 6.20311 8.5294 5.99978 8.86159 6L16.1403 6C16.619 6.00509 17.0033 6.41794 17 6.92306L17 8.1926C17 8.46872 16.7879 8.69263 16.5263 8.69263C16.2648 8.69263 16.0527 8.46872 16.0527 8.1926L16.0527 7.00006L9.07033 7.00006L13.2029 10.879C13.5062 11.1638 13.6797 11.5715 13.6797 12.0001C13.6797 12.4285 13.5062 12.8364 13.2029 13.121L9.07033 16.9999L16.0527 16.9999L16.0527 15.8074C16.0527 15.5313 16.2648 15.3076 16.5263 15.3076C16.7879 15.3076 17 15.5313 17 15.8074L17 17.0769C17.0033 17.5823 16.619 17.9951 16.1403 18Z" fill="white"></path></svg>""";

        private const string CloseIcon =
            """<svg xmlns="http://www.w3.org/2000/svg" width="18" height="18" viewBox="0 0 24 24" fill="none"><path d="M5 5L12 12M12 12L19 19M12 12L19 5M12 12L5 19" stroke="#fff" stroke-width="1.8" stroke-linecap="round" stroke-linejoin="round"></path></svg>""";

        private const string ChartSelects =
            """<div class="chart-select hstack align-items-center justify-content-center gap-3" style="display:none;">"""
            + """<select name="" class="form-select black-50-color" id="">"""
            + """<option value="">Tất cả dịch vụ</option><option value="">Tất cả dịch vụ</option><option value="">Tất cả dịch vụ</option><option value="">Tất cả dịch vụ</option><option value="">Tất cả dịch vụ</option>"""
            + """</select><select name="" class="form-select black-50-color" id="">"""
            + """<option value="">Hôm nay</option><option value="">Hôm qua</option><option value="">Tuần này</option><option value="">Tháng này</option><option value="">Năm này</option>"""
            + """</select></div>""";

        [Inject] NavigationManager NavigationManager { get; set; }
        [Inject] IJSRuntime JS { get; set; }
        [Inject] IServices api { get; set; }
        private Lazy<IJSObjectReference> file = new Lazy<IJSObjectReference>();
        private Lazy<IJSObjectReference> tt = new Lazy<IJSObjectReference>();
        private DashboardUserModel d = new DashboardUserModel();
        private ChartWalletUserModel wallet_search = new ChartWalletUserModel();
        private UserModel aclog = new UserModel();
        private string Content = "";
        int Total;
        private System.Timers.Timer timer;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            RenderHero(builder);
            if (SessionApp.aclog.GiaLai)
            {
                RenderWallet(builder);
            }
            RenderFeatures(builder);
            if (SessionApp.aclog.GiaLai)
            {
                RenderStatistics(builder);
                RenderCharts(builder);
            }
            if (!SessionApp.aclog.DisablePopup && !string.IsNullOrEmpty(SessionApp.aclog.PopupIMG))
            {
                RenderPopup(builder);
            }
            builder.OpenComponent<PopupNotification>(900);
            builder.AddComponentParameter(901, "Content", Content);
            builder.CloseComponent();
        }

        private void RenderHero(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "section-hero pseudo");
            builder.AddAttribute(2, "style", "--bg: url('../images/background/background-hero.png')");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "container");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "row");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "col-12");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "hero-title heading-1");
            builder.AddMarkupContent(11, "Chào mừng bạn trở lại, <br>");
            builder.AddContent(12, SessionApp.aclog.Name);
            builder.AddContent(13, " !");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void RenderWallet(RenderTreeBuilder builder)
        {
            builder.OpenElement(100, "div");
            builder.AddAttribute(101, "class", "section-wallet shadow-pseudo");
            builder.OpenElement(102, "div");
            builder.AddAttribute(103, "class", "container");
            builder.OpenElement(104, "div");
            builder.AddAttribute(105, "class", "wallet-inner vstack gap-3 p-3 bg-white");
            builder.OpenElement(106, "div");
            builder.AddAttribute(107, "class", "wallet-top hstack align-items-center justify-content-between");
            builder.AddMarkupContent(108, $"""<div class="wallet-balance hstack align-items-center gap-2 heading-3 primary-color">Số dư <button type="button" class=" hstack align-items-center justify-content-center button-reset text-black" id="button-visibility">{EyeIcon}</button></div>""");
            builder.OpenElement(109, "div");
            builder.AddAttribute(110, "class", "wallet-price heading-3 is-hidden");
            builder.AddAttribute(111, "id", "element-visibility");
            builder.AddAttribute(112, "data-price", aclog.AmountLeft + " đ");
            builder.AddContent(113, "********");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(114, $"""<div class="wallet-bottom hstack align-items-center justify-content-between"><a href="/vi" class="button-text">Lịch sử giao dịch {ArrowIcon}</a><a href="/nap-tien" class="button-theme button-gradient_green">Nạp tiền {PlusIcon}</a></div>""");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void RenderFeatures(RenderTreeBuilder builder)
        {
            builder.OpenElement(200, "div");
            builder.AddAttribute(201, "class", "section-features section-gap");
            builder.OpenElement(202, "div");
            builder.AddAttribute(203, "class", "container");
            builder.OpenElement(204, "div");
            builder.AddAttribute(205, "class", "row row-cols-4 g-2");
            if (SessionApp.aclog.GiaLai)
            {
                builder.AddMarkupContent(206,
                    FeatureMarkup(IconExchangeRate, "Tra cứu<br>tỉ giá", "/tra-cuu/1")
                    + FeatureMarkup(IconFee, "Tính cước", "/tra-cuu/2")
                    + FeatureMarkup(IconTruck, "Tra cứu<br>vận đơn", "/tra-cuu/3")
                    + FeatureMarkup(IconEmail, "Tra cứu<br>Email", "/tra-cuu/4")
                    + FeatureMarkup(IconAddress, "Tra cứu<br>địa chỉ", "/tra-cuu/5"));
                builder.OpenElement(207, "div");
                builder.AddAttribute(208, "class", "col");
                builder.OpenElement(209, "div");
                builder.AddAttribute(210, "class", FeatureItemClass);
                builder.AddMarkupContent(211, $"""<div class="feature-item_icon">{IconAffiliate}</div><div class="feature-item_title heading-5">Tiếp thị<br>liên kết</div>""");
                builder.OpenElement(212, "a");
                builder.AddAttribute(213, "href", "javascript:;");
                builder.AddAttribute(214, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, DangPhatTrien));
                builder.AddAttribute(215, "class", "stretched-link");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(216,
                    FeatureMarkup(IconTools, "Công cụ<br>tiện ích", ToolsUrl)
                    + FeatureMarkup(Icon1688, "1688", "/tim-kiem/1")
                    + FeatureMarkup(IconTmall, "Tmall", "/tim-kiem/3", true)
                    + FeatureMarkup(IconTaobao, "Taobao", "/tim-kiem/2", true));
            }
            else
            {
                builder.AddMarkupContent(220,
                    FeatureMarkup(IconTruck, "Tra cứu<br> đơn", "/tra-cuu/3")
                    + FeatureMarkup(IconEmail, "Tra cứu<br>Email", "/tra-cuu/4")
                    + FeatureMarkup(IconAddress, "Tra cứu<br>địa chỉ", "/tra-cuu/5")
                    + FeatureMarkup(IconAccount, "Thông tin<br>tài khoản", "/thong-tin-tai-khoan"));
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private static string FeatureMarkup(string icon, string title, string href, bool hidden = false)
        {
            string style = hidden ? " style=\"display: none;\"" : "";
            return $"""<div class="col"{style}><div class="{FeatureItemClass}"><div class="feature-item_icon">{icon}</div><div class="feature-item_title heading-5">{title}</div><a href="{href}" class="stretched-link"></a></div></div>""";
        }

        private void RenderStatistics(RenderTreeBuilder builder)
        {
            builder.OpenElement(300, "div");
            builder.AddAttribute(301, "class", "section-statistical shadow-pseudo section-gap");
            builder.OpenElement(302, "div");
            builder.AddAttribute(303, "class", "container");
            builder.AddMarkupContent(304, $"""<div class="section-heading hstack justify-content-between"><div class="heading-title">Cập nhật hôm nay</div><div class="heading-link"><a href="/danh-sach-don-hang" class="button-text">Tới danh sách {ArrowIcon}</a></div></div>""");
            builder.OpenElement(305, "div");
            builder.AddAttribute(306, "class", "statistical-inner bg-white p-3 vstack");
            builder.OpenElement(307, "div");
            builder.AddAttribute(308, "class", "statistical-inner_grid hstack align-items-center");
            AddStatistic(builder, 310, "Đang vận chuyển", d.DangVeVietNam, "Đơn hàng", "gradient-orange", IconShipping);
            AddStatistic(builder, 330, "Cần xác nhận", d.CanXacNhan, "Yêu cầu", "gradient-orange", IconCard);
            builder.CloseElement();
            builder.OpenElement(350, "div");
            builder.AddAttribute(351, "class", "statistical-inner_grid hstack align-items-center");
            AddStatistic(builder, 360, "Đã nhập kho VN", d.TrongKhoVietNam, "Đơn hàng", "gradient-green", IconWarehouse);
            AddStatistic(builder, 380, "Khiếu nại", d.KhieuNai, "Yêu cầu", "background-red", IconComplaint);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private static void AddStatistic(RenderTreeBuilder builder, int sequence, string label, object value, string unit, string iconClass, string icon)
        {
            builder.OpenElement(sequence, "div");
            builder.AddAttribute(sequence + 1, "class", "statistical-item vstack");
            builder.AddMarkupContent(sequence + 2, $"""<div class="statistical-item_sub gray-color">{label}</div>""");
            builder.OpenElement(sequence + 3, "div");
            builder.AddAttribute(sequence + 4, "class", "statistical-item_wrapper hstack align-items-center");
            builder.OpenElement(sequence + 5, "div");
            builder.AddAttribute(sequence + 6, "class", "statistical-item_content");
            builder.OpenElement(sequence + 7, "div");
            builder.AddAttribute(sequence + 8, "class", "heading-1");
            builder.AddContent(sequence + 9, value);
            builder.CloseElement();
            builder.AddMarkupContent(sequence + 10, $"""<div class="gradient-green heading-5 mt-1">{unit}</div>""");
            builder.CloseElement();
            builder.AddMarkupContent(sequence + 11, $"""<div class="statistical-item_icon {iconClass} rounded-circle hstack justify-content-center">{icon}</div>""");
            builder.CloseElement();
            builder.CloseElement();
        }

        private void RenderCharts(RenderTreeBuilder builder)
        {
            builder.OpenElement(400, "div");
            builder.AddAttribute(401, "class", "section-chart shadow-pseudo section-gap");
            builder.OpenElement(402, "div");
            builder.AddAttribute(403, "class", "container");
            builder.OpenElement(404, "div");
            builder.AddAttribute(405, "class", "chart-inner p-3 bg-white");
            builder.OpenElement(406, "ul");
            builder.AddAttribute(407, "class", "nav nav-tabs border-0 flex-nowrap");
            builder.AddMarkupContent(408, $"""<li class="nav-item"><button class="nav-link hstack align-items-center gap-2 mb-0 button-reset active" data-bs-toggle="tab" data-bs-target="#tab-don-hang" type="button" role="tab">{IconOrdersTab} Đơn hàng</button></li>""");
            builder.OpenElement(409, "li");
            builder.AddAttribute(410, "class", "nav-item");
            builder.AddAttribute(411, "role", "presentation");
            builder.OpenElement(412, "button");
            builder.AddAttribute(413, "class", "nav-link hstack align-items-center gap-2 mb-0 button-reset");
            builder.AddAttribute(414, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTab(2)));
            builder.AddAttribute(415, "data-bs-toggle", "tab");
            builder.AddAttribute(416, "data-bs-target", "#tab-tai-chinh");
            builder.AddAttribute(417, "type", "button");
            builder.AddAttribute(418, "role", "tab");
            builder.AddMarkupContent(419, IconFinanceTab + " Tài chính");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(421, "div");
            builder.AddAttribute(422, "class", "tab-content");

            builder.OpenElement(423, "div");
            builder.AddAttribute(424, "class", "tab-pane fade show active");
            builder.AddAttribute(425, "id", "tab-don-hang");
            builder.OpenElement(426, "div");
            builder.AddAttribute(427, "class", "chart-content");
            builder.AddMarkupContent(428, ChartSelects + """<div class="chart-doughnut"><canvas id="chart-doughnut" style="width: 200px; height: 200px;"></canvas></div>""");
            builder.OpenElement(429, "div");
            builder.AddAttribute(430, "class", "chart-detail hstack");
            builder.OpenElement(431, "div");
            builder.AddAttribute(432, "class", "chart-detail_column w-50 vstack gap-15px");
            AddChartDetail(builder, 440, GradientLine, "Đặt hàng TQ", d.MHH);
            AddChartDetail(builder, 450, LineSvg("#1A8917"), "Vận chuyển hộ", d.VCH);
            AddChartDetail(builder, 460, LineSvg("#076007"), "Thanh toán hộ", d.TTH);
            builder.CloseElement();
            builder.OpenElement(470, "div");
            builder.AddAttribute(471, "class", "chart-detail_column w-50 vstack gap-15px align-self-end");
            AddChartDetail(builder, 480, LineSvg("#F2994A"), "NK chính ngạch", d.NKChinhNgach);
            AddChartDetail(builder, 490, LineSvg("#C05A00"), "Gửi hàng TQ", d.GuiHangTQ);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(500, "div");
            builder.AddAttribute(501, "class", "tab-pane fade");
            builder.AddAttribute(502, "id", "tab-tai-chinh");
            builder.OpenElement(503, "div");
            builder.AddAttribute(504, "class", "chart-content");
            builder.AddMarkupContent(505, ChartSelects);
            builder.OpenElement(506, "div");
            builder.AddAttribute(507, "class", "chart-heading hstack align-items-center justify-content-between");
            builder.AddMarkupContent(508, """<div class="heading-4 black-50-color">Chi tiêu</div>""");
            builder.OpenElement(509, "div");
            builder.AddAttribute(510, "class", "heading-4 text-black fw-normal hstack align-items-center justify-content-between gap-2");
            builder.AddMarkupContent(511, TotalIcon + " Tổng cộng: ");
            builder.OpenElement(512, "b");
            builder.AddContent(513, String.Format(new CultureInfo("vi-VN"), "{0:#,##0}", Total));
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(514, """<div class="chart-line"><canvas id="chart-line" style="width: 100%; height: 250px;"></canvas></div>""");
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private static string LineSvg(string color)
        {
            return $"""<svg xmlns="http://www.w3.org/2000/svg" width="30" height="23" viewBox="0 0 30 23" fill="none"><rect y="9.50671" width="30" height="8" rx="4" fill="{color}"></rect></svg>""";
        }

        private static void AddChartDetail(RenderTreeBuilder builder, int sequence, string line, string label, object value)
        {
            builder.OpenElement(sequence, "div");
            builder.AddAttribute(sequence + 1, "class", "chart-detail_item hstack gap-15px");
            builder.AddMarkupContent(sequence + 2, $"""<div class="chart-detail_line align-self-start">{line}</div>""");
            builder.OpenElement(sequence + 3, "div");
            builder.AddAttribute(sequence + 4, "class", "chart-detail_content");
            builder.AddMarkupContent(sequence + 5, $"""<div class="heading-5 gray-color fw-normal">{label}</div>""");
            builder.OpenElement(sequence + 6, "div");
            builder.AddAttribute(sequence + 7, "class", "heading-4");
            builder.AddContent(sequence + 8, value);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void RenderPopup(RenderTreeBuilder builder)
        {
            builder.OpenElement(800, "div");
            builder.AddAttribute(801, "class", "modal fade modal-image");
            builder.AddAttribute(802, "id", "notification-system");
            builder.AddAttribute(803, "data-bs-backdrop", "static");
            builder.AddAttribute(804, "data-bs-keyboard", "false");
            builder.OpenElement(805, "div");
            builder.AddAttribute(806, "class", "modal-dialog modal-dialog-centered");
            builder.OpenElement(807, "div");
            builder.AddAttribute(808, "class", "modal-content bg-transparent border-0 shadow-none rounded-0");
            builder.OpenElement(809, "div");
            builder.AddAttribute(810, "class", "modal-body p-0 m-0");
            builder.OpenElement(811, "div");
            builder.AddAttribute(812, "class", "position-relative d-inline-block modal-theme_content");
            builder.OpenElement(813, "button");
            builder.AddAttribute(814, "type", "button");
            builder.AddAttribute(815, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, DisablePopup));
            builder.AddAttribute(816, "class", "modal-image_button text-white p-0 bg-transparent");
            builder.AddAttribute(817, "data-bs-dismiss", "modal");
            builder.AddMarkupContent(818, CloseIcon);
            builder.CloseElement();
            builder.OpenElement(819, "div");
            builder.AddAttribute(820, "class", "d-inline-block align-middle");
            builder.OpenElement(821, "img");
            builder.AddAttribute(822, "src", SessionApp.aclog.PopupIMG);
            builder.AddAttribute(823, "class", "img-fluid");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                var us = await SecureStorage.GetAsync("session");
                file = new(await JS.InvokeAsync<IJSObjectReference>("import", "/theme/assets/js/app.js"));
                tt = new(await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js"));
                wallet_search.Time = GartaFen.Const.Enum.TimeEnum.Tuan;
                wallet_search.TypeChange = GartaFen.Const.Enum.WalletRequestEnum.RutTien;
                await file.Value.InvokeVoidAsync("handleExtendFooter");
                await file.Value.InvokeVoidAsync("handleButtonShowHidden");
                var info = await api.Get_Account();
                if (info.ID > 0)
                {
                    #region Tài khoản
                    aclog = info;
                    aclog.AmountLeft = aclog.AmountLeft.Replace("đ", "");
                    GartaFen.Data.Model.SessionApp.aclog.PopupIMG = aclog.PopupIMG;
                    GartaFen.Data.Model.SessionApp.aclog.ExchangeRate = info.ExchangeRate;
                    GartaFen.Data.Model.SessionApp.aclog.CartCount = info.CartCount;
                    GartaFen.Data.Model.SessionApp.aclog.NotiCount = info.NotifyCount;
                    #endregion
                    #region Thông báo, Thống kê
                    await LoadData();

                    if (!GartaFen.Data.Model.SessionApp.aclog.DisablePopup && !string.IsNullOrEmpty(GartaFen.Data.Model.SessionApp.aclog.PopupIMG))
                    {
                        await tt.Value.InvokeVoidAsync("openModal", "notification-system");
                    }
                    StateHasChanged();
                    #endregion
                }
                if (Preferences.ContainsKey("DeviceToken"))
                {
                    string deviceToken = Preferences.Get("DeviceToken", "");
                    if (!string.IsNullOrEmpty(deviceToken))
                    {
                        var req = new GartaFen.Data.Model.Request.DeviceTokenMobileModel();
                        req.Os = GartaFen.Const.Enum.DeviceMobileEnum.Android;
                        req.Token = deviceToken;
                        await api.PushDeveceToken(req);
                    }
                }
                if (Preferences.ContainsKey("DeviceTokenIOS"))
                {
                    string deviceToken = Preferences.Get("DeviceTokenIOS", "");
                    if (!string.IsNullOrEmpty(deviceToken))
                    {
                        var req = new GartaFen.Data.Model.Request.DeviceTokenMobileModel();
                        req.Os = GartaFen.Const.Enum.DeviceMobileEnum.iOS;
                        req.Token = deviceToken;
                        await api.PushDeveceToken(req);
                    }
                }
                if (SessionApp.aclog.GiaLai)
                {
                    timer = new System.Timers.Timer(1000);
                    timer.Elapsed += async (sender, e) => HandleTimerAsync();
                    timer.Start();
                }
            }
            if (SessionApp.aclog.GiaLai)
            {
                if (Clipboard.HasText)
                {
                    SessionApp.aclog.UrlPasteLink = await Clipboard.GetTextAsync();
                }
            }
        }

        private async Task HandleTimerAsync()
        {
            if (SessionApp.aclog.GiaLai)
            {
                string clipboardText = await MainThread.InvokeOnMainThreadAsync(() => Clipboard.GetTextAsync());
                OrderLayout.DetectLink(clipboardText);
                NotificationLayout.DetectLink(clipboardText);
                LayoutNonHeadNonFooter.DetectLink(clipboardText);
                ExtendLayout.DetectLink(clipboardText);
                MainLayout.DetectLink(clipboardText);
            }
        }

        private async Task LoadData()
        {
            d = await api.Get_Dashboard();
            int[] lstChar = new int[] { d.MHH, d.TTH, d.VCH, d.NKChinhNgach, d.GuiHangTQ };
            await file.Value.InvokeVoidAsync("handleChartDoughnut", lstChar, (d.MHH + d.TTH + d.VCH));
        }

        private async Task ChangeTab(int tab)
        {
            if (tab == 2)
                await LoadFin();
        }

        private async Task LoadFin()
        {
            var ChartWallet = await api.Get_ChartWallet(wallet_search);
            if (ChartWallet.OrderBy(n => n.Value).FirstOrDefault() != null)
                if (ChartWallet.OrderByDescending(n => n.Value).FirstOrDefault() != null)
                {
                    var Name = ChartWallet.Select(n => n.Name).ToList();
                    var Value = ChartWallet.Select(n => n.Value).ToList();
                    await file.Value.InvokeVoidAsync("handleChartLine", Name, Value, ChartWallet.OrderBy(n => n.Value).FirstOrDefault().Value, ChartWallet.OrderByDescending(n => n.Value).FirstOrDefault().Value);
                    Total = ChartWallet.Sum(n => n.Value);
                }
        }

        private async Task DisablePopup()
        {
            GartaFen.Data.Model.SessionApp.aclog.DisablePopup = true;
        }

        private async Task DangPhatTrien()
        {
            Content = "Tính năng đang được phát triển!";
            await tt.Value.InvokeVoidAsync("openModal", "modal-warning");
        }

        private async Task PasteLink()
        {
            NavigationManager.NavigateTo("/tim-kiem/1", false, false);
            StateHasChanged();
        }

        public void Dispose()
        {
            timer?.Dispose();
        }
    }
}

using GartaFen.Const;
using GartaFen.Const.Enum;
using GartaFen.Data.Model;
using GartaFen.Data.Model.Request;
using GartaFen.Data.Model.Response;
using GartaFen.Shared.Component;
using EnumsNET;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GartaFen.Pages.Order
{
    public partial class OrderDHHDetail : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var viCulture = new CultureInfo("vi-VN");

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "main main-spacing main-spacing_tabs screen-orders");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "section-header bg-white position-fixed top-0 start-0 end-0 zi-10 w-100");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "header-inner");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "container");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "vstack");
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "header-inner_title pt-3 pb-2 heading-2 hstack gap-2");
            if (string.IsNullOrEmpty(from))
            {
                if (order_info.OrderType == OrderEnum.DHH)
                {
                    builder.OpenElement(12, "a");
                    builder.AddAttribute(13, "href", "/danh-sach-don-hang/1");
                    builder.AddAttribute(14, "class", "hstack align-items-center justify-content-center");
                    builder.AddMarkupContent(15, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M15.7071 5.29289C16.0976 5.68342 16.0976 6.31658 15.7071 6.70711L10.4142 12L15.7071 17.2929C16.0976 17.6834 16.0976 18.3166 15.7071 18.7071C15.3166 19.0976 14.6834 19.0976 14.2929 18.7071L8.29289 12.7071C7.90237 12.3166 7.90237 11.6834 8.29289 11.2929L14.2929 5.29289C14.6834 4.90237 15.3166 4.90237 15.7071 5.29289Z\" fill=\"#191E24\"></path></svg>");
                    builder.CloseElement();
                }
                else
                {
                    builder.OpenElement(16, "a");
                    builder.AddAttribute(17, "href", "/danh-sach-don-hang/2");
                    builder.AddAttribute(18, "class", "hstack align-items-center justify-content-center");
                    builder.AddMarkupContent(19, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M15.7071 5.29289C16.0976 5.68342 16.0976 6.31658 15.7071 6.70711L10.4142 12L15.7071 17.2929C16.0976 17.6834 16.0976 18.3166 15.7071 18.7071C15.3166 19.0976 14.6834 19.0976 14.2929 18.7071L8.29289 12.7071C7.90237 12.3166 7.90237 11.6834 8.29289 11.2929L14.2929 5.29289C14.6834 4.90237 15.3166 4.90237 15.7071 5.29289Z\" fill=\"#191E24\"></path></svg>");
                    builder.CloseElement();
                }
            }
            else
            {
                builder.OpenElement(20, "a");
                builder.AddAttribute(21, "href", "/danh-sach-thong-bao");
                builder.AddAttribute(22, "class", "hstack align-items-center justify-content-center");
                builder.AddMarkupContent(23, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M15.7071 5.29289C16.0976 5.68342 16.0976 6.31658 15.7071 6.70711L10.4142 12L15.7071 17.2929C16.0976 17.6834 16.0976 18.3166 15.7071 18.7071C15.3166 19.0976 14.6834 19.0976 14.2929 18.7071L8.29289 12.7071C7.90237 12.3166 7.90237 11.6834 8.29289 11.2929L14.2929 5.29289C14.6834 4.90237 15.3166 4.90237 15.7071 5.29289Z\" fill=\"#191E24\"></path></svg>");
                builder.CloseElement();
            }
            builder.AddContent(24, order_info.VMTID);
            builder.AddMarkupContent(25, "\r\n                        ");
            builder.OpenElement(26, "div");
            builder.AddAttribute(27, "class", "header-inner_buttons ms-auto hstack align-items-center justify-content-end gap-2");
            if (order_info.OrderType == OrderEnum.DHH)
            {
                builder.OpenElement(28, "div");
                builder.AddAttribute(29, "class", "orange-color heading-6");
                builder.AddContent(30, Enums.AsString((OrderDHHStatusEnum)order_info.Status, EnumFormat.Description));
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(31, "div");
                builder.AddAttribute(32, "class", "orange-color heading-6");
                builder.AddContent(33, Enums.AsString((OrderVCHStatusEnum)order_info.Status, EnumFormat.Description));
                builder.CloseElement();
            }
            builder.OpenElement(34, "a");
            builder.AddAttribute(35, "href", $"/chat/{order_info.ID}/1/{order_info.VMTID}");
            builder.AddAttribute(36, "class", "button-reset");
            builder.AddMarkupContent(37, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"28\" height=\"28\" viewBox=\"0 0 28 28\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M12.7675 3.79199L15.8071 3.79199C17.6764 3.79198 19.1573 3.79197 20.3289 3.93045C21.5317 4.07263 22.5218 4.37111 23.3489 5.04989C23.6295 5.28017 23.8868 5.53747 24.1171 5.81806C24.7959 6.64517 25.0944 7.63532 25.2365 8.83812C25.375 10.0097 25.375 11.4906 25.375 13.3599V13.4741C25.375 15.3434 25.375 16.8243 25.2365 17.9959C25.0944 19.1987 24.7959 20.1888 24.1171 21.0159C23.8868 21.2965 23.6295 21.5538 23.3489 21.7841C22.5218 22.4629 21.5317 22.7614 20.3289 22.9035C19.1573 23.042 17.6764 23.042 15.8071 23.042H10.8526C10.0854 23.042 9.79368 23.0444 9.52192 23.0863C8.92013 23.179 8.34952 23.4154 7.85838 23.7753C7.63659 23.9379 7.42861 24.1425 6.88613 24.685L6.86703 24.7041C6.56053 25.0106 6.30337 25.2677 6.09046 25.4572C5.88813 25.6372 5.63047 25.8463 5.32149 25.9509C4.35215 26.2791 3.28956 25.839 2.83623 24.9215C2.69173 24.629 2.65733 24.299 2.64157 24.0286C2.62499 23.7441 2.62499 23.3805 2.625 22.9471L2.625 13.9345C2.62498 11.7905 2.62497 10.0922 2.80366 8.76313C2.98756 7.39531 3.37503 6.2882 4.24812 5.41511C5.12121 4.54202 6.22831 4.15455 7.59614 3.97065C8.92522 3.79196 10.6235 3.79197 12.7675 3.79199ZM7.82932 5.70504C6.65555 5.86285 5.9793 6.1588 5.48555 6.65255C4.99181 7.14629 4.69586 7.82254 4.53805 8.99632C4.37686 10.1953 4.375 11.7757 4.375 14.0003V22.9199C4.375 23.3876 4.37536 23.6996 4.38861 23.9268C4.3976 24.081 4.41108 24.147 4.41417 24.1631C4.48004 24.2772 4.61472 24.3329 4.74197 24.2989C4.75556 24.2896 4.81174 24.2525 4.92714 24.1498C5.09717 23.9985 5.31798 23.7782 5.6487 23.4475L5.69876 23.3974C6.17446 22.9216 6.48071 22.6153 6.82394 22.3638C7.54176 21.8377 8.37572 21.4923 9.25528 21.3567C9.67584 21.2919 10.109 21.2919 10.7818 21.292L15.75 21.292C17.6891 21.292 19.0666 21.2906 20.1235 21.1656C21.161 21.043 21.7751 20.8118 22.2387 20.4313C22.4307 20.2738 22.6068 20.0977 22.7643 19.9057C23.1448 19.4421 23.376 18.828 23.4986 17.7904C23.6236 16.7335 23.625 15.3561 23.625 13.417C23.625 11.4779 23.6236 10.1004 23.4986 9.04354C23.376 8.00596 23.1448 7.39189 22.7643 6.92825C22.6068 6.73626 22.4307 6.56022 22.2387 6.40266C21.7751 6.02216 21.161 5.791 20.1235 5.66835C19.0666 5.54342 17.6891 5.54199 15.75 5.54199H12.8333C10.6087 5.54199 9.02827 5.54385 7.82932 5.70504Z\" fill=\"#1A8917\"></path>\r\n                                    <ellipse cx=\"8.75\" cy=\"13.417\" rx=\"1.75\" ry=\"1.75\" fill=\"#1A8917\"></ellipse>\r\n                                    <ellipse cx=\"14\" cy=\"13.417\" rx=\"1.75\" ry=\"1.75\" fill=\"#1A8917\"></ellipse>\r\n                                    <ellipse cx=\"19.25\" cy=\"13.417\" rx=\"1.75\" ry=\"1.75\" fill=\"#1A8917\"></ellipse>\r\n                                    <ellipse cx=\"22.1667\" cy=\"5.83333\" rx=\"5.83333\" ry=\"5.83333\" fill=\"#FF4545\"></ellipse></svg>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(38, "\r\n                    ");
            builder.OpenElement(39, "div");
            builder.AddAttribute(40, "class", "theme-tabs theme-tabs_overflow");
            builder.OpenElement(41, "ul");
            builder.AddAttribute(42, "class", "nav nav-tabs border-0 flex-nowrap align-items-center justify-content-start");
            builder.OpenElement(43, "li");
            builder.AddAttribute(44, "class", "nav-item");
            builder.OpenElement(45, "a");
            builder.AddAttribute(46, "href", "javascript:;");
            builder.AddAttribute(47, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTab(1)));
            builder.AddAttribute(48, "class", (tab_active == 1 ? "active" : "") + " nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
            builder.AddMarkupContent(49, "\r\n                                    Thông tin chung\r\n                                ");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(50, "\r\n                            ");
            builder.OpenElement(51, "li");
            builder.AddAttribute(52, "class", "nav-item");
            builder.OpenElement(53, "a");
            builder.AddAttribute(54, "href", "javascript:;");
            builder.AddAttribute(55, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTab(2)));
            builder.AddAttribute(56, "class", (tab_active == 2 ? "active" : "") + " nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
            builder.AddMarkupContent(57, "\r\n                                    Cập nhật\r\n                                    <span class=\"position-absolute rounded-circle background-red top-50 translate-middle-y\"></span>");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(58, "\r\n                            ");
            builder.OpenElement(59, "li");
            builder.AddAttribute(60, "class", "nav-item");
            builder.OpenElement(61, "a");
            builder.AddAttribute(62, "href", "javascript:;");
            builder.AddAttribute(63, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTab(3)));
            builder.AddAttribute(64, "class", (tab_active == 3 ? "active" : "") + " nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
            builder.AddMarkupContent(65, "\r\n                                    Lộ trình\r\n                                ");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(66, "\r\n\r\n    ");
            builder.OpenElement(67, "div");
            builder.AddAttribute(68, "class", "order-screen_slide");
            builder.OpenElement(69, "div");
            builder.AddAttribute(70, "class", "container");
            if (tab_active == 1)
            {
                builder.OpenElement(71, "div");
                builder.AddAttribute(72, "class", "theme-tabs theme-tabs_dark theme-tabs_overflow mt-1");
                builder.OpenElement(73, "ul");
                builder.AddAttribute(74, "class", "nav nav-tabs border-0 flex-nowrap align-items-center justify-content-start");
                builder.OpenElement(75, "li");
                builder.AddAttribute(76, "class", "nav-item");
                builder.OpenElement(77, "a");
                builder.AddAttribute(78, "href", "javascript:;");
                builder.AddAttribute(79, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildOne(0)));
                builder.AddAttribute(80, "class", (tab_active_child_one == 0 ? "active" : "") + "  nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
                builder.AddMarkupContent(81, "\r\n                                Tài chính\r\n                            ");
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(82, "\r\n                        ");
                builder.OpenElement(83, "li");
                builder.AddAttribute(84, "class", "nav-item");
                builder.OpenElement(85, "a");
                builder.AddAttribute(86, "href", "javascript:;");
                builder.AddAttribute(87, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildOne(1)));
                builder.AddAttribute(88, "class", (tab_active_child_one == 1 ? "active" : "") + " nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
                builder.AddMarkupContent(89, "\r\n                                Sản phẩm\r\n                            ");
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(90, "\r\n                        ");
                builder.OpenElement(91, "li");
                builder.AddAttribute(92, "class", "nav-item");
                builder.OpenElement(93, "a");
                builder.AddAttribute(94, "href", "javascript:;");
                builder.AddAttribute(95, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildOne(2)));
                builder.AddAttribute(96, "class", (tab_active_child_one == 2 ? "active" : "") + " nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
                builder.AddMarkupContent(97, "\r\n                                Dịch vụ\r\n                            ");
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(98, "\r\n                        ");
                builder.OpenElement(99, "li");
                builder.AddAttribute(100, "class", "nav-item");
                builder.OpenElement(101, "a");
                builder.AddAttribute(102, "href", "javascript:;");
                builder.AddAttribute(103, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildOne(3)));
                builder.AddAttribute(104, "class", (tab_active_child_one == 3 ? "active" : "") + " nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
                builder.AddMarkupContent(105, "\r\n                                Kiện hàng và vận chuyển\r\n                            ");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(106, "\r\n                ");
                builder.OpenElement(107, "div");
                builder.AddAttribute(108, "class", "order-wrapper order-spacing mt-3 vstack gap-3");
                if (tab_active_child_one == 0)
                {
                    builder.OpenElement(109, "div");
                    builder.AddAttribute(110, "class", "order-box p-3 bg-white");
                    builder.AddMarkupContent(111, "<div class=\"order-box_title heading-3 text-black hstack gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M14.8902 18.2197H6.10019C5.58019 18.2197 5.09018 18.1698 4.65018 18.0698C4.42018 18.0398 4.14019 17.9597 3.85019 17.8497C2.52019 17.3497 0.950195 16.1198 0.950195 13.0598V7.90973C0.950195 4.63973 2.83019 2.75977 6.10019 2.75977H14.8902C17.6502 2.75977 19.4302 4.07974 19.9102 6.47974C20.0002 6.91974 20.0402 7.38973 20.0402 7.90973V13.0598C20.0402 16.3498 18.1702 18.2197 14.8902 18.2197ZM6.11017 4.27979C3.65017 4.27979 2.46017 5.46975 2.46017 7.92975V13.0798C2.46017 14.8698 3.09019 15.9698 4.38019 16.4598C4.58019 16.5298 4.7702 16.5797 4.9502 16.6097C5.3302 16.6897 5.70017 16.7297 6.11017 16.7297H14.9002C17.3602 16.7297 18.5502 15.5398 18.5502 13.0798V7.92975C18.5502 7.50975 18.5202 7.13974 18.4502 6.79974C18.1102 5.09974 16.9502 4.27979 14.9002 4.27979H6.11017Z\" fill=\"#292D32\"></path>\r\n                                    <path d=\"M17.8901 21.2203H9.10009C8.25009 21.2203 7.49008 21.1003 6.84008 20.8503C5.37008 20.3003 4.41007 19.1403 4.08007 17.4803C4.03007 17.2303 4.11009 16.9703 4.29009 16.8003C4.47009 16.6203 4.7301 16.5503 4.9801 16.6103C5.3101 16.6803 5.68009 16.7203 6.10009 16.7203H14.8901C17.3501 16.7203 18.5401 15.5304 18.5401 13.0704V7.92033C18.5401 7.50033 18.5101 7.13033 18.4401 6.79033C18.3901 6.54033 18.4701 6.29033 18.6401 6.11033C18.8201 5.93033 19.0701 5.85032 19.3201 5.91032C21.7201 6.40032 23.0401 8.18033 23.0401 10.9203V16.0704C23.0401 19.3504 21.1701 21.2203 17.8901 21.2203ZM5.9201 18.2203C6.2401 18.8003 6.72009 19.2104 7.38009 19.4504C7.86009 19.6304 8.44007 19.7203 9.11007 19.7203H17.9001C20.3601 19.7203 21.5501 18.5304 21.5501 16.0704V10.9203C21.5501 9.34033 21.0601 8.29034 20.0501 7.74034C20.0501 7.80034 20.0501 7.86033 20.0501 7.92033V13.0704C20.0501 16.3404 18.1701 18.2203 14.9001 18.2203H6.11007C6.04007 18.2203 5.9801 18.2203 5.9201 18.2203Z\" fill=\"#292D32\"></path>\r\n                                    <path d=\"M10.4999 13.8904C8.62988 13.8904 7.10986 12.3704 7.10986 10.5004C7.10986 8.63037 8.62988 7.11035 10.4999 7.11035C12.3699 7.11035 13.8899 8.63037 13.8899 10.5004C13.8899 12.3704 12.3699 13.8904 10.4999 13.8904ZM10.4999 8.61035C9.45988 8.61035 8.60986 9.46037 8.60986 10.5004C8.60986 11.5404 9.45988 12.3904 10.4999 12.3904C11.5399 12.3904 12.3899 11.5404 12.3899 10.5004C12.3899 9.46037 11.5399 8.61035 10.4999 8.61035Z\" fill=\"#292D32\"></path>\r\n                                    <path d=\"M4.78027 13.4498C4.37027 13.4498 4.03027 13.1098 4.03027 12.6998V8.2998C4.03027 7.8898 4.37027 7.5498 4.78027 7.5498C5.19027 7.5498 5.53027 7.8898 5.53027 8.2998V12.6998C5.53027 13.1098 5.20027 13.4498 4.78027 13.4498Z\" fill=\"#292D32\"></path>\r\n                                    <path d=\"M16.21 13.4498C15.8 13.4498 15.46 13.1098 15.46 12.6998V8.2998C15.46 7.8898 15.8 7.5498 16.21 7.5498C16.62 7.5498 16.96 7.8898 16.96 8.2998V12.6998C16.96 13.1098 16.63 13.4498 16.21 13.4498Z\" fill=\"#292D32\"></path></svg>\r\n                                Tài chính\r\n                            </div>\r\n                            ");
                    builder.OpenElement(112, "div");
                    builder.AddAttribute(113, "class", "vstack gap-10px");
                    builder.OpenElement(114, "div");
                    builder.AddAttribute(115, "class", "order-item");
                    builder.AddMarkupContent(116, "<div class=\"hstack align-items-start justify-content-between gap-10px\"><div class=\"orange-color heading-4\">\r\n                                            Chi phí cố định\r\n                                        </div></div>\r\n                                    ");
                    builder.OpenElement(117, "div");
                    builder.AddAttribute(118, "class", "order-item_list vstack gap-10px pt-2 ps-2");
                    builder.OpenElement(119, "div");
                    builder.AddAttribute(120, "class", "hstack align-items-start justify-content-between gap-10px");
                    builder.AddMarkupContent(121, "<div class=\"text-black heading-4 fw-normal\">\r\n                                                Tổng tiền hàng\r\n                                            </div>\r\n                                            ");
                    builder.OpenElement(122, "div");
                    builder.AddAttribute(123, "class", "black-50-color heading-4");
                    builder.AddContent(124, string.Format(viCulture, "{0:#,##0đ}", order_info.TotalProduct));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(125, "\r\n                                        ");
                    builder.OpenElement(126, "div");
                    builder.AddAttribute(127, "class", "hstack align-items-start justify-content-between gap-10px");
                    builder.AddMarkupContent(128, "<div class=\"text-black heading-4 fw-normal\">\r\n                                                Vận chuyển nội địa\r\n                                            </div>\r\n                                            ");
                    builder.OpenElement(129, "div");
                    builder.AddAttribute(130, "class", "black-50-color heading-4");
                    builder.AddContent(131, string.Format(viCulture, "{0:#,##0đ}", order_info.FeeShip));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(132, "\r\n                                        ");
                    builder.OpenElement(133, "div");
                    builder.AddAttribute(134, "class", "hstack align-items-start justify-content-between gap-10px");
                    builder.AddMarkupContent(135, "<div class=\"text-black heading-4 fw-normal\">\r\n                                                Vận chuyển quốc tế\r\n                                            </div>\r\n                                            ");
                    builder.OpenElement(136, "div");
                    builder.AddAttribute(137, "class", "black-50-color heading-4");
                    if (order_info.FeeTransport == 0m)
                    {
                        builder.AddMarkupContent(138, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"20\" height=\"20\" viewBox=\"0 0 20 20\" fill=\"none\"><path d=\"M18.3333 10.0003C18.3333 14.6003 14.6 18.3337 9.99996 18.3337C5.39996 18.3337 1.66663 14.6003 1.66663 10.0003C1.66663 5.40033 5.39996 1.66699 9.99996 1.66699C14.6 1.66699 18.3333 5.40033 18.3333 10.0003Z\" stroke=\"#919191\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                        <path d=\"M13.0917 12.6505L10.5083 11.1088C10.0583 10.8421 9.69165 10.2005 9.69165 9.67546V6.25879\" stroke=\"#919191\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>");
                    }
                    else
                    {
                        builder.AddContent(139, string.Format(viCulture, "{0:#,##0đ}", order_info.FeeTransport));
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(140, "\r\n                                        ");
                    builder.OpenElement(141, "div");
                    builder.AddAttribute(142, "class", "hstack align-items-start justify-content-between gap-10px");
                    builder.AddMarkupContent(143, "<div class=\"text-black heading-4 fw-normal\">\r\n                                                Phí mua hàng\r\n                                            </div>\r\n                                            ");
                    builder.OpenElement(144, "div");
                    builder.AddAttribute(145, "class", "black-50-color heading-4");
                    builder.AddContent(146, string.Format(viCulture, "{0:#,##0đ}", order_info.FeeBuy));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(147, "\r\n                                ");
                    builder.OpenElement(148, "div");
                    builder.AddAttribute(149, "class", "order-item");
                    builder.AddMarkupContent(150, "<div class=\"hstack align-items-start justify-content-between gap-10px\"><div class=\"orange-color heading-4\">\r\n                                            Phí dịch vụ\r\n                                        </div></div>\r\n                                    ");
                    builder.OpenElement(151, "div");
                    builder.AddAttribute(152, "class", "order-item_list vstack gap-10px pt-2 ps-2");
                    builder.OpenElement(153, "div");
                    builder.AddAttribute(154, "class", "hstack align-items-start justify-content-between gap-10px");
                    builder.AddMarkupContent(155, "<div class=\"text-black heading-4 fw-normal\">\r\n                                                Kiểm đếm\r\n                                            </div>\r\n                                            ");
                    builder.OpenElement(156, "div");
                    builder.AddAttribute(157, "class", "black-50-color heading-4");
                    builder.AddContent(158, string.Format(viCulture, "{0:#,##0đ}", order_info.FeeCheckCount));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(159, "\r\n                                        ");
                    builder.OpenElement(160, "div");
                    builder.AddAttribute(161, "class", "hstack align-items-start justify-content-between gap-10px");
                    builder.AddAttribute(162, "style", "display: none;");
                    builder.AddMarkupContent(163, "<div class=\"text-black heading-4 fw-normal\">\r\n                                                Quấn bọt khí\r\n                                            </div>\r\n                                            ");
                    builder.OpenElement(164, "div");
                    builder.AddAttribute(165, "class", "black-50-color heading-4");
                    builder.AddContent(166, string.Format(viCulture, "{0:#,##0đ}", order_info.FeeAirBubbles));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(167, "\r\n                                        ");
                    builder.OpenElement(168, "div");
                    builder.AddAttribute(169, "class", "hstack align-items-start justify-content-between gap-10px");
                    builder.AddMarkupContent(170, "<div class=\"text-black heading-4 fw-normal\">\r\n                                                Nẹp giấy\r\n                                            </div>\r\n                                            ");
                    builder.OpenElement(171, "div");
                    builder.AddAttribute(172, "class", "black-50-color heading-4");
                    builder.AddContent(173, string.Format(viCulture, "{0:#,##0đ}", order_info.FeePaper));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(174, "\r\n                                        ");
                    builder.OpenElement(175, "div");
                    builder.AddAttribute(176, "class", "hstack align-items-start justify-content-between gap-10px");
                    builder.AddMarkupContent(177, "<div class=\"text-black heading-4 fw-normal\">\r\n                                                Đóng gỗ\r\n                                            </div>\r\n                                            ");
                    builder.OpenElement(178, "div");
                    builder.AddAttribute(179, "class", "black-50-color heading-4");
                    builder.AddContent(180, string.Format(viCulture, "{0:#,##0đ}", order_info.FeeWoodenBox));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(181, "\r\n                                        ");
                    builder.OpenElement(182, "div");
                    builder.AddAttribute(183, "class", "hstack align-items-start justify-content-between gap-10px");
                    builder.AddMarkupContent(184, "<div class=\"text-black heading-4 fw-normal\">\r\n                                                Bảo hiểm\r\n                                            </div>\r\n                                            ");
                    builder.OpenElement(185, "div");
                    builder.AddAttribute(186, "class", "black-50-color heading-4");
                    builder.AddContent(187, string.Format(viCulture, "{0:#,##0đ}", order_info.FeeInsurrance));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(188, "\r\n                                ");
                    builder.OpenElement(189, "div");
                    builder.AddAttribute(190, "class", "order-item");
                    builder.AddMarkupContent(191, "<div class=\"hstack align-items-start justify-content-between gap-10px\"><div class=\"orange-color heading-4\">\r\n                                            Voucher\r\n                                        </div></div>\r\n                                    ");
                    builder.OpenElement(192, "div");
                    builder.AddAttribute(193, "class", "order-item_list vstack gap-10px pt-2 ps-2");
                    builder.OpenElement(194, "div");
                    builder.AddAttribute(195, "class", "hstack align-items-start justify-content-between gap-10px");
                    builder.AddMarkupContent(196, "<div class=\"text-black heading-4 fw-normal\">\r\n                                                Voucher\r\n                                            </div>\r\n                                            ");
                    builder.OpenElement(197, "div");
                    builder.AddAttribute(198, "class", "vstack gap-1 align-items-end");
                    builder.OpenElement(199, "div");
                    builder.AddAttribute(200, "class", "button-theme button-outline_orange button-theme_sm px-3 heading-5");
                    builder.AddContent(201, string.Format(viCulture, "{0:#,##0đ}", order_info.FeeVoucher));
                    builder.CloseElement();
                    builder.AddMarkupContent(202, "\r\n                                                ");
                    builder.AddMarkupContent(203, "<button type=\"button\" data-bs-target=\"#modal-voucher\" data-bs-toggle=\"modal\" class=\"button-reset primary-color heading-5 fw-normal\">\r\n                                                    Chọn voucher khác?\r\n                                                </button>");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(204, "\r\n                                ");
                    builder.OpenElement(205, "div");
                    builder.AddAttribute(206, "class", "vstack gap-10px order-item_wrapper");
                    builder.OpenElement(207, "div");
                    builder.AddAttribute(208, "class", "order-item");
                    builder.OpenElement(209, "div");
                    builder.AddAttribute(210, "class", "hstack align-items-start justify-content-between gap-10px");
                    builder.AddMarkupContent(211, "<div class=\"primary-color heading-4\">\r\n                                                Tạm tính\r\n                                            </div>\r\n                                            ");
                    builder.OpenElement(212, "div");
                    builder.AddAttribute(213, "class", "text-black fw-normal heading-4");
                    builder.AddContent(214, string.Format(viCulture, "{0:#,##0đ}", order_info.TotalOrder));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(215, "\r\n                                    ");
                    builder.OpenElement(216, "div");
                    builder.AddAttribute(217, "class", "order-item");
                    builder.OpenElement(218, "div");
                    builder.AddAttribute(219, "class", "hstack align-items-start justify-content-between gap-10px");
                    builder.AddMarkupContent(220, "<div class=\"primary-color heading-4\">\r\n                                                Đã thanh toán\r\n                                            </div>\r\n                                            ");
                    builder.OpenElement(221, "div");
                    builder.AddAttribute(222, "class", "text-black fw-normal heading-4");
                    builder.AddContent(223, string.Format(viCulture, "{0:#,##0đ}", order_info.PaidOrder));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(224, "\r\n                                    ");
                    builder.OpenElement(225, "div");
                    builder.AddAttribute(226, "class", "order-item");
                    builder.OpenElement(227, "div");
                    builder.AddAttribute(228, "class", "hstack align-items-start justify-content-between gap-10px");
                    builder.AddMarkupContent(229, "<div class=\"primary-color heading-4\">\r\n                                                Còn lại\r\n                                            </div>\r\n                                            ");
                    builder.OpenElement(230, "div");
                    builder.AddAttribute(231, "class", "text-black fw-normal heading-4");
                    builder.AddAttribute(232, "style", "color:red!important");
                    builder.AddContent(233, string.Format(viCulture, "{0:#,##0đ}", Math.Round(Math.Abs(order_info.TotalOrder - order_info.PaidOrder), 2)));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(234, "\r\n                                ");
                    builder.OpenElement(235, "div");
                    builder.AddAttribute(236, "class", "order-item");
                    builder.OpenElement(237, "div");
                    builder.AddAttribute(238, "class", "vstack gap-1 justify-content-center text-center align-items-center");
                    if (order_info.OrderType == OrderEnum.DHH && order_info.Status == 2)
                    {
                        builder.AddMarkupContent(239, "<div class=\"black-50-color fw-normal heading-4\">\r\n                                                    Nhân viên đang báo giá, vui lòng chờ trong giây lát.\r\n                                                </div>");
                    }
                    if (order_info.OrderType == OrderEnum.DHH)
                    {
                        if (order_info.Status == 2 || order_info.Status == 3)
                        {
                            builder.OpenElement(240, "button");
                            builder.AddAttribute(241, "type", "button");
                            builder.AddAttribute(242, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await ActionConfirmOrder(order_info.ID, order_info.VMTID, OrderDHHStatusEnum.Huy)));
                            builder.AddAttribute(243, "data-bs-target", "#modal-cancel");
                            builder.AddAttribute(244, "data-bs-toggle", "modal");
                            builder.AddAttribute(245, "class", "button-reset primary-color hstack align-items-center justify-content-center heading-4 fw-normal");
                            builder.AddMarkupContent(246, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"22\" height=\"21\" viewBox=\"0 0 22 21\" fill=\"none\"><path d=\"M12.672 14.2206C12.5136 14.2208 12.3552 14.1626 12.2301 14.0378L8.92579 10.7421C8.68381 10.5007 8.68329 10.1007 8.92465 9.85875C9.166 9.61677 9.566 9.61625 9.80798 9.85761L13.1122 13.1533C13.3542 13.3947 13.3547 13.7947 13.1134 14.0367C12.9885 14.1535 12.8303 14.2204 12.672 14.2206Z\" fill=\"#1A8917\"></path>\r\n                                                            <path d=\"M9.33864 14.258C9.18031 14.2582 9.0219 14.2001 8.89674 14.0753C8.65476 13.8339 8.65424 13.4339 8.89559 13.192L12.1913 9.88768C12.4327 9.6457 12.8327 9.64519 13.0747 9.88654C13.3166 10.1279 13.3171 10.5279 13.0758 10.7699L9.78007 14.0741C9.65523 14.1993 9.49697 14.2578 9.33864 14.258Z\" fill=\"#1A8917\"></path>\r\n                                                            <path d=\"M12.661 5.75378L9.32763 5.7581C8.52763 5.75913 7.03596 5.76106 7.03299 3.4694C7.03003 1.17773 8.52169 1.1758 9.32169 1.17477L12.655 1.17046C13.455 1.16942 14.9467 1.16749 14.9497 3.45915C14.9507 4.25915 14.9526 5.75082 12.661 5.75378ZM9.32331 2.42477C8.49831 2.42584 8.28165 2.42612 8.28299 3.46778C8.28434 4.50945 8.50101 4.50917 9.32601 4.5081L12.6593 4.50379C13.701 4.50244 13.7007 4.28577 13.6997 3.46077C13.6983 2.41911 13.4816 2.41939 12.6566 2.42045L9.32331 2.42477Z\" fill=\"#1A8917\"></path>\r\n                                                            <path d=\"M13.5116 19.0855L8.5116 19.092C3.82828 19.0981 2.88383 16.9493 2.87933 13.4743L2.87286 8.4743C2.86794 4.67431 4.24084 3.04753 7.62394 2.86815C7.97392 2.85103 8.26592 3.10899 8.28304 3.45896C8.30016 3.80894 8.03386 4.09262 7.69221 4.10973C5.32572 4.24613 4.11831 4.95602 4.12286 8.47269L4.12933 13.4727C4.13332 16.556 4.74332 17.8469 8.50999 17.842L13.51 17.8355C17.2766 17.8307 17.8833 16.5382 17.8793 13.4549L17.8728 8.45489C17.8683 4.93823 16.659 4.23146 14.2922 4.10119C13.9505 4.08496 13.6835 3.78531 13.6997 3.44362C13.7159 3.10193 14.0156 2.83488 14.3573 2.8511C17.7408 3.03006 19.1179 4.65328 19.1228 8.44494L19.1293 13.4449C19.1338 16.9283 18.1949 19.0795 13.5116 19.0855Z\" fill=\"#1A8917\"></path></svg>\r\n                                                        Hủy yêu cầu\r\n                                                    ");
                            builder.CloseElement();
                        }
                    }
                    else if (order_info.OrderType == OrderEnum.VCH && order_info.Status == 1)
                    {
                        builder.OpenElement(247, "button");
                        builder.AddAttribute(248, "type", "button");
                        builder.AddAttribute(249, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await ActionConfirmOrder(order_info.ID, order_info.VMTID, OrderDHHStatusEnum.Huy)));
                        builder.AddAttribute(250, "data-bs-target", "#modal-cancel");
                        builder.AddAttribute(251, "data-bs-toggle", "modal");
                        builder.AddAttribute(252, "class", "button-reset primary-color hstack align-items-center justify-content-center heading-4 fw-normal");
                        builder.AddMarkupContent(253, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"22\" height=\"21\" viewBox=\"0 0 22 21\" fill=\"none\"><path d=\"M12.672 14.2206C12.5136 14.2208 12.3552 14.1626 12.2301 14.0378L8.92579 10.7421C8.68381 10.5007 8.68329 10.1007 8.92465 9.85875C9.166 9.61677 9.566 9.61625 9.80798 9.85761L13.1122 13.1533C13.3542 13.3947 13.3547 13.7947 13.1134 14.0367C12.9885 14.1535 12.8303 14.2204 12.672 14.2206Z\" fill=\"#1A8917\"></path>\r\n                                                            <path d=\"M9.33864 14.258C9.18031 14.2582 9.0219 14.2001 8.89674 14.0753C8.65476 13.8339 8.65424 13.4339 8.89559 13.192L12.1913 9.88768C12.4327 9.6457 12.8327 9.64519 13.0747 9.88654C13.3166 10.1279 13.3171 10.5279 13.0758 10.7699L9.78007 14.0741C9.65523 14.1993 9.49697 14.2578 9.33864 14.258Z\" fill=\"#1A8917\"></path>\r\n                                                            <path d=\"M12.661 5.75378L9.32763 5.7581C8.52763 5.75913 7.03596 5.76106 7.03299 3.4694C7.03003 1.17773 8.52169 1.1758 9.32169 1.17477L12.655 1.17046C13.455 1.16942 14.9467 1.16749 14.9497 3.45915C14.9507 4.25915 14.9526 5.75082 12.661 5.75378ZM9.32331 2.42477C8.49831 2.42584 8.28165 2.42612 8.28299 3.46778C8.28434 4.50945 8.50101 4.50917 9.32601 4.5081L12.6593 4.50379C13.701 4.50244 13.7007 4.28577 13.6997 3.46077C13.6983 2.41911 13.4816 2.41939 12.6566 2.42045L9.32331 2.42477Z\" fill=\"#1A8917\"></path>\r\n                                                            <path d=\"M13.5116 19.0855L8.5116 19.092C3.82828 19.0981 2.88383 16.9493 2.87933 13.4743L2.87286 8.4743C2.86794 4.67431 4.24084 3.04753 7.62394 2.86815C7.97392 2.85103 8.26592 3.10899 8.28304 3.45896C8.30016 3.80894 8.03386 4.09262 7.69221 4.10973C5.32572 4.24613 4.11831 4.95602 4.12286 8.47269L4.12933 13.4727C4.13332 16.556 4.74332 17.8469 8.50999 17.842L13.51 17.8355C17.2766 17.8307 17.8833 16.5382 17.8793 13.4549L17.8728 8.45489C17.8683 4.93823 16.659 4.23146 14.2922 4.10119C13.9505 4.08496 13.6835 3.78531 13.6997 3.44362C13.7159 3.10193 14.0156 2.83488 14.3573 2.8511C17.7408 3.03006 19.1179 4.65328 19.1228 8.44494L19.1293 13.4449C19.1338 16.9283 18.1949 19.0795 13.5116 19.0855Z\" fill=\"#1A8917\"></path></svg>\r\n                                                        Hủy yêu cầu\r\n                                                    ");
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else if (tab_active_child_one == 1)
                {
                    builder.OpenElement(254, "div");
                    builder.AddAttribute(255, "class", "order-box p-3 bg-white");
                    builder.AddMarkupContent(256, "<div class=\"order-box_title heading-3 text-black hstack gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M5.74744 1.8415C5.93733 1.62448 6.21165 1.5 6.50001 1.5H17.5C17.7884 1.5 18.0627 1.62448 18.2526 1.8415L21.7526 5.8415C21.9678 6.08748 22.0409 6.40917 21.9786 6.70619C21.9927 6.80208 22 6.90019 22 7V20C22 21.1046 21.1046 22 20 22H4.00001C2.89544 22 2.00001 21.1046 2.00001 20V7C2.00001 6.90019 2.00733 6.80208 2.02144 6.70619C1.9591 6.40917 2.0322 6.08748 2.24744 5.8415L5.74744 1.8415ZM5.64128 5H18.3587L17.0462 3.5H6.95378L5.64128 5ZM20 7H4.00001V20H20V7ZM7.97491 12.0042C7.97491 11.4519 8.42263 11.0042 8.97491 11.0042H14.9749C15.5272 11.0042 15.9749 11.4519 15.9749 12.0042C15.9749 12.5564 15.5272 13.0042 14.9749 13.0042H8.97491C8.42263 13.0042 7.97491 12.5564 7.97491 12.0042Z\" fill=\"#444444\"></path></svg>\r\n                                Sản phẩm\r\n                            </div>\r\n                            ");
                    builder.OpenElement(257, "div");
                    builder.AddAttribute(258, "class", "vstack gap-10px");
                    builder.OpenElement(259, "div");
                    builder.AddAttribute(260, "class", "order-item");
                    builder.OpenElement(261, "div");
                    builder.AddAttribute(262, "class", "hstack gap-2");
                    builder.OpenElement(263, "table");
                    builder.AddAttribute(264, "class", "table product-item_table table-borderless w-100 mb-0");
                    builder.OpenElement(265, "tbody");
                    builder.AddMarkupContent(266, "<tr><th style=\"width: 10%;\" class=\"px-1 text-center heading-4\">\r\n                                                        STT\r\n                                                    </th>\r\n                                                    <th style=\"width: 60%;\" class=\"px-1 text-start heading-4\">\r\n                                                        Sản phẩm\r\n                                                    </th>\r\n                                                    <th style=\"width: 15%;\" class=\"px-1 text-center heading-4\">\r\n                                                        SL\r\n                                                    </th>\r\n                                                    <th style=\"width: 15%;\" class=\"px-1 text-end heading-4\">\r\n                                                        Tiền hàng\r\n                                                    </th></tr>");
                    var productCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
                    productCulture.NumberFormat.NumberDecimalSeparator = ".";
                    int productIndex = 0;
                    foreach (var product in prs)
                    {
                        productIndex++;
                        builder.OpenElement(267, "tr");
                        builder.OpenElement(268, "td");
                        builder.AddAttribute(269, "class", "px-1 text-center");
                        builder.OpenElement(270, "div");
                        builder.AddAttribute(271, "class", "heading-4");
                        builder.AddContent(272, productIndex);
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.AddMarkupContent(273, "\r\n                                                            ");
                        builder.OpenElement(274, "td");
                        builder.AddAttribute(275, "class", "px-1 text-start");
                        builder.OpenElement(276, "div");
                        builder.AddAttribute(277, "class", "hstack gap-2");
                        builder.OpenElement(278, "div");
                        builder.AddAttribute(279, "class", "product-choose_image flex-shrink-0");
                        builder.OpenElement(280, "a");
                        builder.AddAttribute(281, "href", product.Photo);
                        builder.AddAttribute(282, "data-fancybox", "file-dinh-kem");
                        builder.OpenElement(283, "img");
                        builder.AddAttribute(284, "src", !string.IsNullOrEmpty(product.Photo) ? product.Photo : "https://logistics.example/images/no-image.jpg");
                        builder.AddAttribute(285, "width", "40");
                        builder.AddAttribute(286, "height", "40");
                        builder.AddAttribute(287, "class", "mw-100");
                        builder.AddAttribute(288, "style", "object-fit:cover");
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.AddMarkupContent(289, "\r\n                                                                    ");
                        builder.OpenElement(290, "div");
                        builder.AddAttribute(291, "class", "product-choose_content heading-4");
                        builder.OpenElement(292, "div");
                        builder.AddAttribute(293, "class", "product-choose_title limit fw-normal blue-color");
                        builder.AddContent(294, product.Name);
                        builder.CloseElement();
                        builder.AddMarkupContent(295, "\r\n                                                                        ");
                        builder.OpenElement(296, "span");
                        builder.AddAttribute(297, "class", "fw-normal heading-6 gray-color");
                        builder.AddMarkupContent(298, "\r\n                                                                            Phân loai: ");
                        builder.AddContent(299, product.Property);
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.AddMarkupContent(300, "\r\n                                                            ");
                        builder.OpenElement(301, "td");
                        builder.AddAttribute(302, "class", "px-1 text-center");
                        builder.OpenElement(303, "div");
                        builder.AddAttribute(304, "class", "heading-4");
                        builder.AddContent(305, product.Quantity);
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.AddMarkupContent(306, "\r\n                                                            ");
                        builder.OpenElement(307, "td");
                        builder.AddAttribute(308, "class", "px-1 text-end");
                        builder.OpenElement(309, "div");
                        builder.AddAttribute(310, "class", "heading-4");
                        builder.AddContent(311, string.Format(viCulture, "{0:#,##0đ}", Math.Round(decimal.Parse(product.Price, productCulture) * order_info.ExchangeRate, 2)));
                        builder.AddMarkupContent(312, "\r\n                                                                    <br>\r\n                                                                    ");
                        builder.OpenElement(313, "span");
                        builder.AddAttribute(314, "class", "fw-normal heading-6 gray-color");
                        builder.AddContent(315, product.Price);
                        builder.AddMarkupContent(316, "¥\r\n                                                                    ");
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    var extraProductImages = new List<ImageWithNoteModel>();
                    if (prs != null && prs.Count > 0 && order_info != null && order_info.ListImages != null && order_info.ListImages.Count > 0)
                    {
                        var checkProduct = prs.Where(n => !string.IsNullOrEmpty(n.Photo)).Select(n => n.Photo).ToList();
                        if (checkProduct != null && checkProduct.Count > 0)
                        {
                            extraProductImages = order_info.ListImages.Where(n => !checkProduct.Any(pt => n.Photo.Contains(pt))).ToList();
                        }
                    }
                    if (extraProductImages.Count > 0)
                    {
                        foreach (var image in extraProductImages)
                        {
                            builder.OpenElement(317, "a");
                            builder.AddAttribute(318, "href", image.Photo);
                            builder.AddAttribute(319, "data-fancybox", "file-dinh-kem");
                            builder.AddAttribute(320, "style", "display: none;");
                            builder.OpenElement(321, "img");
                            builder.AddAttribute(322, "src", image.Photo);
                            builder.AddAttribute(323, "alt", image.Note);
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(324, "\r\n                                ");
                    builder.OpenElement(325, "div");
                    builder.AddAttribute(326, "class", "vstack gap-10px order-item_wrapper");
                    builder.OpenElement(327, "div");
                    builder.AddAttribute(328, "class", "order-item");
                    builder.OpenElement(329, "table");
                    builder.AddAttribute(330, "class", "table product-item_table table-borderless w-100 mb-0");
                    builder.OpenElement(331, "tbody");
                    builder.OpenElement(332, "tr");
                    builder.AddMarkupContent(333, "<th style=\"width: 85%;\" class=\"px-1 pe-3 text-end heading-4\">\r\n                                                        Tổng tiền hàng\r\n                                                    </th>\r\n                                                    ");
                    builder.OpenElement(334, "th");
                    builder.AddAttribute(335, "style", "width: 15%;");
                    builder.AddAttribute(336, "class", "px-1 text-end heading-4");
                    builder.OpenElement(337, "div");
                    builder.AddAttribute(338, "class", "heading-4 primary-color");
                    builder.AddContent(339, string.Format(viCulture, "{0:#,##0đ}", order_info.TotalProduct));
                    builder.AddMarkupContent(340, "\r\n                                                            <br>\r\n                                                            ");
                    builder.OpenElement(341, "span");
                    builder.AddAttribute(342, "class", "fw-normal heading-6 gray-color");
                    builder.AddContent(343, string.Format("{0:n}", order_info.TotalProductCN));
                    builder.AddMarkupContent(344, "¥\r\n                                                            ");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(345, "\r\n                                ");
                    builder.OpenElement(346, "div");
                    builder.AddAttribute(347, "class", "order-item");
                    builder.OpenElement(348, "div");
                    builder.AddAttribute(349, "class", "vstack gap-1 justify-content-center text-center align-items-center");
                    if (order_info.Status == 12)
                    {
                        builder.AddMarkupContent(350, "<div class=\"black-50-color fw-normal heading-4\">\r\n                                                Sản phẩm sai phân loại hoặc không đúng số lượng?\r\n                                            </div>\r\n                                            ");
                        builder.AddMarkupContent(351, "<button type=\"button\" data-bs-toggle=\"modal\" data-bs-target=\"#modal-report\" class=\"button-reset primary-color hstack align-items-center justify-content-center heading-4 fw-normal\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"22\" height=\"21\" viewBox=\"0 0 22 21\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.36352 1.24626C6.7087 1.24581 6.98889 1.52527 6.98933 1.87045L7.0109 18.5371C7.01135 18.8823 6.73189 19.1625 6.38671 19.1629C6.04153 19.1634 5.76135 18.8839 5.7609 18.5387L5.73933 1.87207C5.73889 1.52689 6.01835 1.24671 6.36352 1.24626Z\" fill=\"#1A8917\"></path>\r\n                                                    <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.20914 3.29027C6.34565 2.97323 6.71332 2.82688 7.03036 2.96339L13.7823 5.87052C15.2286 6.48236 16.2159 7.42451 16.2479 8.61334C16.2797 9.79408 15.3551 10.7969 13.9968 11.5002L13.987 11.5052L13.987 11.5051L7.07474 14.9308C6.76546 15.084 6.39049 14.9576 6.23721 14.6483C6.08394 14.339 6.2104 13.964 6.51968 13.8108L13.4269 10.3877C14.6464 9.75499 15.0103 9.09062 14.9984 8.647C14.9866 8.21142 14.5978 7.57233 13.2936 7.02104L13.2898 7.01943L13.2898 7.01942L6.53603 4.11149C6.21899 3.97498 6.07264 3.60731 6.20914 3.29027Z\" fill=\"#1A8917\"></path></svg>\r\n                                                Gửi yêu cầu khiếu nại?\r\n                                            </button>");
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else if (tab_active_child_one == 2)
                {
                    builder.OpenElement(352, "div");
                    builder.AddAttribute(353, "class", "order-box p-3 bg-white");
                    builder.AddMarkupContent(354, "<div class=\"order-box_title heading-3 text-black hstack gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M5.66457 1.59961H7.33538C7.86525 1.5996 8.31643 1.59958 8.68686 1.62985C9.07602 1.66164 9.45462 1.73128 9.81655 1.91569C10.3622 2.19372 10.8059 2.63737 11.0839 3.18304C11.2683 3.54497 11.3379 3.92356 11.3697 4.31273C11.4 4.68316 11.4 5.13434 11.4 5.66421V7.33502C11.4 7.86489 11.4 8.31606 11.3697 8.6865C11.3379 9.07566 11.2683 9.45425 11.0839 9.81618C10.8059 10.3619 10.3622 10.8055 9.81655 11.0835C9.45462 11.2679 9.07602 11.3376 8.68686 11.3694C8.31643 11.3996 7.86525 11.3996 7.33538 11.3996H5.66457C5.1347 11.3996 4.68352 11.3996 4.31309 11.3694C3.92393 11.3376 3.54534 11.2679 3.1834 11.0835C2.63773 10.8055 2.19409 10.3619 1.91606 9.81618C1.73164 9.45425 1.66201 9.07566 1.63021 8.6865C1.59995 8.31606 1.59996 7.86488 1.59998 7.33501V5.66421C1.59996 5.13434 1.59995 4.68316 1.63021 4.31273C1.66201 3.92356 1.73164 3.54497 1.91606 3.18304C2.19409 2.63737 2.63773 2.19372 3.1834 1.91569C3.54534 1.73128 3.92393 1.66164 4.31309 1.62985C4.68352 1.59958 5.1347 1.5996 5.66457 1.59961ZM4.45967 3.42387C4.18182 3.44657 4.06648 3.48593 4.00059 3.5195C3.79361 3.62496 3.62533 3.79324 3.51987 4.00022C3.4863 4.06611 3.44694 4.18146 3.42424 4.4593C3.40068 4.74766 3.39998 5.12471 3.39998 5.69961V7.29961C3.39998 7.87451 3.40068 8.25156 3.42424 8.53992C3.44694 8.81777 3.4863 8.93311 3.51987 8.999C3.62533 9.20598 3.79361 9.37426 4.00059 9.47972C4.06648 9.51329 4.18182 9.55265 4.45967 9.57535C4.74802 9.59891 5.12507 9.59961 5.69998 9.59961H7.29998C7.87488 9.59961 8.25193 9.59891 8.54028 9.57535C8.81813 9.55265 8.93348 9.51329 8.99937 9.47972C9.20635 9.37426 9.37462 9.20598 9.48008 8.999C9.51366 8.93311 9.55302 8.81777 9.57572 8.53992C9.59928 8.25156 9.59998 7.87451 9.59998 7.29961V5.69961C9.59998 5.12471 9.59928 4.74766 9.57572 4.4593C9.55302 4.18146 9.51366 4.06611 9.48008 4.00022C9.37462 3.79324 9.20635 3.62496 8.99937 3.5195C8.93348 3.48593 8.81813 3.44657 8.54028 3.42387C8.25193 3.40031 7.87488 3.39961 7.29998 3.39961H5.69998C5.12507 3.39961 4.74802 3.40031 4.45967 3.42387Z\" fill=\"#444444\"></path>\r\n                                    <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M16.6646 1.59961H18.3354C18.8652 1.5996 19.3164 1.59958 19.6869 1.62985C20.076 1.66164 20.4546 1.73128 20.8165 1.91569C21.3622 2.19372 21.8059 2.63737 22.0839 3.18304C22.2683 3.54497 22.3379 3.92356 22.3697 4.31273C22.4 4.68316 22.4 5.13434 22.4 5.66421V7.33502C22.4 7.86489 22.4 8.31606 22.3697 8.6865C22.3379 9.07566 22.2683 9.45425 22.0839 9.81618C21.8059 10.3619 21.3622 10.8055 20.8165 11.0835C20.4546 11.2679 20.076 11.3376 19.6869 11.3694C19.3164 11.3996 18.8653 11.3996 18.3354 11.3996H16.6646C16.1347 11.3996 15.6835 11.3996 15.3131 11.3694C14.9239 11.3376 14.5453 11.2679 14.1834 11.0835C13.6377 10.8055 13.1941 10.3619 12.9161 9.81618C12.7316 9.45425 12.662 9.07566 12.6302 8.6865C12.5999 8.31606 12.6 7.86488 12.6 7.33501V5.66421C12.6 5.13434 12.5999 4.68316 12.6302 4.31273C12.662 3.92356 12.7316 3.54497 12.9161 3.18304C13.1941 2.63737 13.6377 2.19372 14.1834 1.91569C14.5453 1.73128 14.9239 1.66164 15.3131 1.62985C15.6835 1.59958 16.1347 1.5996 16.6646 1.59961ZM15.4597 3.42387C15.1818 3.44657 15.0665 3.48593 15.0006 3.5195C14.7936 3.62496 14.6253 3.79324 14.5199 4.00022C14.4863 4.06611 14.4469 4.18146 14.4242 4.4593C14.4007 4.74766 14.4 5.12471 14.4 5.69961V7.29961C14.4 7.87451 14.4007 8.25156 14.4242 8.53992C14.4469 8.81777 14.4863 8.93311 14.5199 8.999C14.6253 9.20598 14.7936 9.37426 15.0006 9.47972C15.0665 9.51329 15.1818 9.55265 15.4597 9.57535C15.748 9.59891 16.1251 9.59961 16.7 9.59961H18.3C18.8749 9.59961 19.2519 9.59891 19.5403 9.57535C19.8181 9.55265 19.9335 9.51329 19.9994 9.47972C20.2063 9.37426 20.3746 9.20598 20.4801 8.999C20.5137 8.93311 20.553 8.81777 20.5757 8.53992C20.5993 8.25156 20.6 7.87451 20.6 7.29961V5.69961C20.6 5.12471 20.5993 4.74766 20.5757 4.4593C20.553 4.18146 20.5137 4.06611 20.4801 4.00022C20.3746 3.79324 20.2063 3.62496 19.9994 3.5195C19.9335 3.48593 19.8181 3.44657 19.5403 3.42387C19.2519 3.40031 18.8749 3.39961 18.3 3.39961H16.7C16.1251 3.39961 15.748 3.40031 15.4597 3.42387Z\" fill=\"#444444\"></path>\r\n                                    <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M5.66457 12.5996H7.33538C7.86525 12.5996 8.31643 12.5996 8.68686 12.6298C9.07602 12.6616 9.45462 12.7313 9.81655 12.9157C10.3622 13.1937 10.8059 13.6374 11.0839 14.183C11.2683 14.545 11.3379 14.9236 11.3697 15.3127C11.4 15.6832 11.4 16.1343 11.4 16.6642V18.335C11.4 18.8649 11.4 19.3161 11.3697 19.6865C11.3379 20.0757 11.2683 20.4542 11.0839 20.8162C10.8059 21.3619 10.3622 21.8055 9.81655 22.0835C9.45462 22.2679 9.07602 22.3376 8.68686 22.3694C8.31643 22.3996 7.86525 22.3996 7.33538 22.3996H5.66457C5.1347 22.3996 4.68352 22.3996 4.31309 22.3694C3.92393 22.3376 3.54534 22.2679 3.1834 22.0835C2.63773 21.8055 2.19409 21.3619 1.91606 20.8162C1.73164 20.4542 1.66201 20.0757 1.63021 19.6865C1.59995 19.3161 1.59996 18.8649 1.59998 18.335V16.6642C1.59996 16.1343 1.59995 15.6832 1.63021 15.3127C1.66201 14.9236 1.73164 14.545 1.91606 14.183C2.19409 13.6374 2.63773 13.1937 3.1834 12.9157C3.54534 12.7313 3.92393 12.6616 4.31309 12.6298C4.68352 12.5996 5.1347 12.5996 5.66457 12.5996ZM4.45967 14.4239C4.18182 14.4466 4.06648 14.4859 4.00059 14.5195C3.79361 14.625 3.62533 14.7932 3.51987 15.0002C3.4863 15.0661 3.44694 15.1815 3.42424 15.4593C3.40068 15.7477 3.39998 16.1247 3.39998 16.6996V18.2996C3.39998 18.8745 3.40068 19.2516 3.42424 19.5399C3.44694 19.8178 3.4863 19.9331 3.51987 19.999C3.62533 20.206 3.79361 20.3743 4.00059 20.4797C4.06648 20.5133 4.18182 20.5527 4.45967 20.5754C4.74802 20.5989 5.12507 20.5996 5.69998 20.5996H7.29998C7.87488 20.5996 8.25193 20.5989 8.54028 20.5754C8.81813 20.5527 8.93348 20.5133 8.99937 20.4797C9.20635 20.3743 9.37462 20.206 9.48008 19.999C9.51366 19.9331 9.55302 19.8178 9.57572 19.5399C9.59928 19.2516 9.59998 18.8745 9.59998 18.2996V16.6996C9.59998 16.1247 9.59928 15.7477 9.57572 15.4593C9.55302 15.1815 9.51366 15.0661 9.48008 15.0002C9.37462 14.7932 9.20635 14.625 8.99937 14.5195C8.93348 14.4859 8.81813 14.4466 8.54028 14.4239C8.25193 14.4003 7.87488 14.3996 7.29998 14.3996H5.69998C5.12507 14.3996 4.74802 14.4003 4.45967 14.4239Z\" fill=\"#444444\"></path>\r\n                                    <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M16.6646 12.5996H18.3354C18.8652 12.5996 19.3164 12.5996 19.6869 12.6298C20.076 12.6616 20.4546 12.7313 20.8165 12.9157C21.3622 13.1937 21.8059 13.6374 22.0839 14.183C22.2683 14.545 22.3379 14.9236 22.3697 15.3127C22.4 15.6832 22.4 16.1343 22.4 16.6642V18.335C22.4 18.8649 22.4 19.3161 22.3697 19.6865C22.3379 20.0757 22.2683 20.4542 22.0839 20.8162C21.8059 21.3619 21.3622 21.8055 20.8165 22.0835C20.4546 22.2679 20.076 22.3376 19.6869 22.3694C19.3164 22.3996 18.8653 22.3996 18.3354 22.3996H16.6646C16.1347 22.3996 15.6835 22.3996 15.3131 22.3694C14.9239 22.3376 14.5453 22.2679 14.1834 22.0835C13.6377 21.8055 13.1941 21.3619 12.9161 20.8162C12.7316 20.4542 12.662 20.0757 12.6302 19.6865C12.5999 19.3161 12.6 18.8649 12.6 18.335V16.6642C12.6 16.1343 12.5999 15.6832 12.6302 15.3127C12.662 14.9236 12.7316 14.545 12.9161 14.183C13.1941 13.6374 13.6377 13.1937 14.1834 12.9157C14.5453 12.7313 14.9239 12.6616 15.3131 12.6298C15.6835 12.5996 16.1347 12.5996 16.6646 12.5996ZM15.4597 14.4239C15.1818 14.4466 15.0665 14.4859 15.0006 14.5195C14.7936 14.625 14.6253 14.7932 14.5199 15.0002C14.4863 15.0661 14.4469 15.1815 14.4242 15.4593C14.4007 15.7477 14.4 16.1247 14.4 16.6996V18.2996C14.4 18.8745 14.4007 19.2516 14.4242 19.5399C14.4469 19.8178 14.4863 19.9331 14.5199 19.999C14.6253 20.206 14.7936 20.3743 15.0006 20.4797C15.0665 20.5133 15.1818 20.5527 15.4597 20.5754C15.748 20.5989 16.1251 20.5996 16.7 20.5996H18.3C18.8749 20.5996 19.2519 20.5989 19.5403 20.5754C19.8181 20.5527 19.9335 20.5133 19.9994 20.4797C20.2063 20.3743 20.3746 20.206 20.4801 19.999C20.5137 19.9331 20.553 19.8178 20.5757 19.5399C20.5993 19.2516 20.6 18.8745 20.6 18.2996V16.6996C20.6 16.1247 20.5993 15.7477 20.5757 15.4593C20.553 15.1815 20.5137 15.0661 20.4801 15.0002C20.3746 14.7932 20.2063 14.625 19.9994 14.5195C19.9335 14.4859 19.8181 14.4466 19.5403 14.4239C19.2519 14.4003 18.8749 14.3996 18.3 14.3996H16.7C16.1251 14.3996 15.748 14.4003 15.4597 14.4239Z\" fill=\"#444444\"></path></svg>\r\n                                Dịch vụ\r\n                            </div>\r\n                            ");
                    builder.OpenElement(355, "div");
                    builder.AddAttribute(356, "class", "vstack gap-10px");
                    builder.OpenElement(357, "div");
                    builder.AddAttribute(358, "class", "order-item");
                    builder.OpenElement(359, "div");
                    builder.AddAttribute(360, "class", "row gx-5 gy-3");
                    if (!order_info.isCheckCount && !order_info.isAirBubbles && !order_info.isPaper && !order_info.isWoodenBox && !order_info.isInsurrance)
                    {
                        builder.OpenComponent<NoData>(361);
                        builder.CloseComponent();
                    }
                    if (order_info.isCheckCount)
                    {
                        builder.AddMarkupContent(362, "<div class=\"col-auto\"><div class=\"hstack gap-1\"><div class=\"position-relative overflow-hidden\"><div class=\"hstack heading-4 fw-normal gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M16 2H8C5.24 2 3 4.24 3 7V17C3 19.76 5.24 22 8 22H16C18.76 22 21 19.76 21 17V7C21 4.24 18.76 2 16 2ZM8.86 18.63C8.67 18.82 8.42 18.92 8.16 18.92C7.89 18.92 7.64 18.82 7.45 18.63C7.26 18.44 7.15 18.19 7.15 17.92C7.15 17.66 7.26 17.4 7.45 17.21C7.54 17.12 7.65 17.05 7.77 17C8.02 16.9 8.29 16.9 8.54 17C8.6 17.02 8.66 17.05 8.71 17.09C8.77 17.12 8.82 17.17 8.86 17.21C9.05 17.4 9.16 17.66 9.16 17.92C9.16 18.19 9.05 18.44 8.86 18.63ZM7.15 13.92C7.15 13.79 7.18 13.66 7.23 13.54C7.28 13.41 7.35 13.31 7.45 13.21C7.68 12.98 8.03 12.87 8.35 12.94C8.41 12.95 8.48 12.97 8.54 13C8.6 13.02 8.66 13.05 8.71 13.09C8.77 13.12 8.82 13.17 8.86 13.21C8.95 13.31 9.03 13.41 9.08 13.54C9.13 13.66 9.15 13.79 9.15 13.92C9.15 14.19 9.05 14.44 8.86 14.63C8.67 14.82 8.42 14.92 8.16 14.92C8.02 14.92 7.89 14.89 7.77 14.84C7.65 14.79 7.54 14.72 7.45 14.63C7.26 14.44 7.15 14.19 7.15 13.92ZM12.86 18.63C12.77 18.72 12.66 18.79 12.54 18.84C12.42 18.89 12.29 18.92 12.15 18.92C11.89 18.92 11.64 18.82 11.45 18.63C11.26 18.44 11.15 18.19 11.15 17.92C11.15 17.85 11.16 17.79 11.17 17.72C11.19 17.66 11.21 17.6 11.23 17.54C11.26 17.48 11.29 17.42 11.32 17.36C11.36 17.31 11.4 17.26 11.45 17.21C11.54 17.12 11.65 17.05 11.77 17C12.14 16.85 12.58 16.93 12.86 17.21C13.05 17.4 13.15 17.66 13.15 17.92C13.15 18.19 13.05 18.44 12.86 18.63ZM12.86 14.63C12.67 14.82 12.42 14.92 12.15 14.92C11.89 14.92 11.64 14.82 11.45 14.63C11.26 14.44 11.15 14.19 11.15 13.92C11.15 13.66 11.26 13.4 11.45 13.21C11.82 12.84 12.49 12.84 12.86 13.21C12.95 13.31 13.03 13.41 13.08 13.54C13.13 13.66 13.15 13.79 13.15 13.92C13.15 14.19 13.05 14.44 12.86 14.63ZM9 10.46C7.97 10.46 7.12 9.62 7.12 8.58V7.58C7.12 6.55 7.96 5.7 9 5.7H15C16.03 5.7 16.88 6.54 16.88 7.58V8.58C16.88 9.61 16.04 10.46 15 10.46H9ZM16.86 18.63C16.67 18.82 16.42 18.92 16.15 18.92C16.02 18.92 15.89 18.89 15.77 18.84C15.65 18.79 15.54 18.72 15.45 18.63C15.26 18.44 15.16 18.19 15.16 17.92C15.16 17.66 15.26 17.4 15.45 17.21C15.72 16.93 16.17 16.85 16.54 17C16.66 17.05 16.77 17.12 16.86 17.21C17.05 17.4 17.15 17.66 17.15 17.92C17.15 18.19 17.05 18.44 16.86 18.63ZM17.08 14.3C17.03 14.42 16.96 14.53 16.86 14.63C16.67 14.82 16.42 14.92 16.15 14.92C15.89 14.92 15.64 14.82 15.45 14.63C15.26 14.44 15.15 14.19 15.15 13.92C15.15 13.66 15.26 13.4 15.45 13.21C15.82 12.84 16.49 12.84 16.86 13.21C17.05 13.4 17.16 13.66 17.16 13.92C17.16 14.05 17.13 14.18 17.08 14.3Z\" fill=\"#212C28\"></path></svg>\r\n                                                            Kiểm đếm\r\n                                                        </div></div></div></div>");
                    }
                    if (order_info.isAirBubbles)
                    {
                        builder.AddMarkupContent(363, "<div class=\"col-auto\"><div class=\"hstack gap-1\"><div class=\"position-relative overflow-hidden\"><div class=\"hstack heading-4 fw-normal gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"24\" viewBox=\"0 0 25 24\" fill=\"none\"><g clip-path=\"url(#clip0_2849_11355)\"><path d=\"M16.69 2H8.31C4.67 2 2.5 4.17 2.5 7.81V16.18C2.5 19.83 4.67 22 8.31 22H16.68C20.32 22 22.49 19.83 22.49 16.19V7.81C22.5 4.17 20.33 2 16.69 2ZM10.1 16.2C10.1 17.19 9.29 18 8.3 18C7.31 18 6.5 17.19 6.5 16.2C6.5 15.21 7.31 14.4 8.3 14.4H9.1C9.65 14.4 10.1 14.85 10.1 15.4V16.2ZM10.1 8.6C10.1 9.15 9.65 9.6 9.1 9.6H8.3C7.31 9.6 6.5 8.79 6.5 7.8C6.5 6.81 7.31 6 8.3 6C9.29 6 10.1 6.81 10.1 7.8V8.6ZM14.65 13.25C14.65 13.74 14.25 14.15 13.75 14.15H11.24C10.75 14.15 10.34 13.75 10.34 13.25V10.74C10.34 10.25 10.74 9.84 11.24 9.84H13.75C14.24 9.84 14.65 10.24 14.65 10.74V13.25ZM16.7 18C15.71 18 14.9 17.19 14.9 16.2V15.4C14.9 14.85 15.35 14.4 15.9 14.4H16.7C17.69 14.4 18.5 15.21 18.5 16.2C18.5 17.19 17.69 18 16.7 18ZM16.7 9.6H15.9C15.35 9.6 14.9 9.15 14.9 8.6V7.8C14.9 6.81 15.71 6 16.7 6C17.69 6 18.5 6.81 18.5 7.8C18.5 8.79 17.69 9.6 16.7 9.6Z\" fill=\"#212C28\"></path></g>\r\n                                                                <defs><clipPath id=\"clip0_2849_11355\"><rect width=\"24\" height=\"24\" fill=\"white\" transform=\"translate(0.5)\"></rect></clipPath></defs></svg>\r\n                                                            Quấn bọt khí\r\n                                                        </div></div></div></div>");
                    }
                    if (order_info.isPaper)
                    {
                        builder.AddMarkupContent(364, "<div class=\"col-auto\"><div class=\"hstack gap-1\"><div class=\"position-relative overflow-hidden\"><div class=\"hstack heading-4 fw-normal gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"24\" viewBox=\"0 0 25 24\" fill=\"none\"><g clip-path=\"url(#clip0_2849_4083)\"><path d=\"M18.1 5.31027L12.45 2.27027C11.85 1.95027 11.14 1.95027 10.54 2.27027L4.89998 5.31027C4.48998 5.54027 4.22998 5.98027 4.22998 6.46027C4.22998 6.95027 4.47998 7.39027 4.89998 7.61027L10.55 10.6503C10.85 10.8103 11.18 10.8903 11.5 10.8903C11.82 10.8903 12.16 10.8103 12.45 10.6503L18.1 7.61027C18.51 7.39027 18.77 6.95027 18.77 6.46027C18.77 5.98027 18.51 5.54027 18.1 5.31027Z\" fill=\"#212C28\"></path>\r\n                                                                    <path d=\"M9.62 11.7106L4.37 9.09058C3.96 8.88058 3.5 8.91058 3.11 9.14058C2.73 9.38058 2.5 9.79058 2.5 10.2406V15.2006C2.5 16.0606 2.98 16.8306 3.75 17.2206L9 19.8406C9.18 19.9306 9.38 19.9806 9.58 19.9806C9.81 19.9806 10.05 19.9106 10.26 19.7906C10.64 19.5506 10.87 19.1406 10.87 18.6906V13.7306C10.86 12.8706 10.38 12.1006 9.62 11.7106Z\" fill=\"#212C28\"></path>\r\n                                                                    <path d=\"M20.5001 10.2406V12.7006C20.0201 12.5606 19.5101 12.5006 19.0001 12.5006C17.6401 12.5006 16.3101 12.9706 15.2601 13.8106C13.8201 14.9406 13.0001 16.6506 13.0001 18.5006C13.0001 18.9906 13.0601 19.4806 13.1901 19.9506C13.0401 19.9306 12.8901 19.8706 12.7501 19.7806C12.3701 19.5506 12.1401 19.1406 12.1401 18.6906V13.7306C12.1401 12.8706 12.6201 12.1006 13.3801 11.7106L18.6301 9.09058C19.0401 8.88058 19.5001 8.91058 19.8901 9.14058C20.2701 9.38058 20.5001 9.79058 20.5001 10.2406Z\" fill=\"#212C28\"></path>\r\n                                                                    <path d=\"M22.48 15.6695C21.66 14.6595 20.41 14.0195 19 14.0195C17.94 14.0195 16.96 14.3895 16.19 15.0095C15.15 15.8295 14.5 17.0995 14.5 18.5195C14.5 19.3595 14.74 20.1595 15.15 20.8395C15.42 21.2895 15.76 21.6795 16.16 21.9995H16.17C16.94 22.6395 17.93 23.0195 19 23.0195C20.14 23.0195 21.17 22.5995 21.96 21.8995C22.31 21.5995 22.61 21.2395 22.85 20.8395C23.26 20.1595 23.5 19.3595 23.5 18.5195C23.5 17.4395 23.12 16.4395 22.48 15.6695ZM21.26 17.9595L18.86 20.1795C18.72 20.3095 18.53 20.3795 18.35 20.3795C18.16 20.3795 17.97 20.3095 17.82 20.1595L16.71 19.0495C16.42 18.7595 16.42 18.2795 16.71 17.9895C17 17.6995 17.48 17.6995 17.77 17.9895L18.37 18.5895L20.24 16.8595C20.54 16.5795 21.02 16.5995 21.3 16.8995C21.59 17.2095 21.57 17.6795 21.26 17.9595Z\" fill=\"#212C28\"></path></g>\r\n                                                                <defs><clipPath id=\"clip0_2849_4083\"><rect width=\"24\" height=\"24\" fill=\"white\" transform=\"translate(0.5)\"></rect></clipPath></defs></svg>\r\n                                                            Nẹp giấy\r\n                                                        </div></div></div></div>");
                    }
                    if (order_info.isWoodenBox)
                    {
                        builder.AddMarkupContent(365, "<div class=\"col-auto\"><div class=\"hstack gap-1\"><div class=\"position-relative overflow-hidden\"><div class=\"hstack heading-4 fw-normal gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><g clip-path=\"url(#clip0_2849_7569)\"><path d=\"M20.2102 7.82043L12.5102 12.2804C12.2002 12.4604 11.8102 12.4604 11.4902 12.2804L3.79021 7.82043C3.24021 7.50043 3.10021 6.75043 3.52021 6.28043C3.81021 5.95043 4.14021 5.68043 4.49021 5.49043L9.91021 2.49043C11.0702 1.84043 12.9502 1.84043 14.1102 2.49043L19.5302 5.49043C19.8802 5.68043 20.2102 5.96043 20.5002 6.28043C20.9002 6.75043 20.7602 7.50043 20.2102 7.82043Z\" fill=\"#212C28\"></path>\r\n                                                                    <path d=\"M11.43 14.1399V20.9599C11.43 21.7199 10.66 22.2199 9.97998 21.8899C7.91998 20.8799 4.44998 18.9899 4.44998 18.9899C3.22998 18.2999 2.22998 16.5599 2.22998 15.1299V9.96988C2.22998 9.17988 3.05998 8.67988 3.73998 9.06988L10.93 13.2399C11.23 13.4299 11.43 13.7699 11.43 14.1399Z\" fill=\"#212C28\"></path>\r\n                                                                    <path d=\"M12.5698 14.1399V20.9599C12.5698 21.7199 13.3398 22.2199 14.0198 21.8899C16.0798 20.8799 19.5498 18.9899 19.5498 18.9899C20.7698 18.2999 21.7698 16.5599 21.7698 15.1299V9.96988C21.7698 9.17988 20.9398 8.67988 20.2598 9.06988L13.0698 13.2399C12.7698 13.4299 12.5698 13.7699 12.5698 14.1399Z\" fill=\"#212C28\"></path></g>\r\n                                                                <defs><clipPath id=\"clip0_2849_7569\"><rect width=\"24\" height=\"24\" fill=\"white\"></rect></clipPath></defs></svg>\r\n                                                            Đóng gỗ\r\n                                                        </div></div></div></div>");
                    }
                    if (order_info.isInsurrance)
                    {
                        builder.AddMarkupContent(366, "<div class=\"col-auto\"><div class=\"hstack gap-1\"><div class=\"position-relative overflow-hidden\"><div class=\"hstack heading-4 fw-normal gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M18.54 4.11984L13.04 2.05984C12.47 1.84984 11.54 1.84984 10.97 2.05984L5.47005 4.11984C4.41005 4.51984 3.55005 5.75984 3.55005 6.88984V14.9898C3.55005 15.7998 4.08005 16.8698 4.73005 17.3498L10.23 21.4598C11.2 22.1898 12.79 22.1898 13.76 21.4598L19.26 17.3498C19.91 16.8598 20.4401 15.7998 20.4401 14.9898V6.88984C20.4501 5.75984 19.59 4.51984 18.54 4.11984ZM15.48 9.71984L11.18 14.0198C11.03 14.1698 10.84 14.2398 10.65 14.2398C10.46 14.2398 10.27 14.1698 10.12 14.0198L8.52005 12.3998C8.23005 12.1098 8.23005 11.6298 8.52005 11.3398C8.81005 11.0498 9.29005 11.0498 9.58005 11.3398L10.66 12.4198L14.43 8.64984C14.72 8.35984 15.2 8.35984 15.49 8.64984C15.78 8.93984 15.78 9.42984 15.48 9.71984Z\" fill=\"#212C28\"></path></svg>\r\n                                                            Bảo hiểm hàng hóa\r\n                                                        </div></div></div></div>");
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else if (tab_active_child_one == 3)
                {
                    builder.OpenElement(367, "div");
                    builder.AddAttribute(368, "class", "order-box p-3 bg-white");
                    builder.AddMarkupContent(369, "<div class=\"order-box_title heading-3 text-black hstack gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"22\" height=\"22\" viewBox=\"0 0 22 22\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M1.52091 6.06392C1.72838 5.70541 2.1872 5.58297 2.54571 5.79044L10.9999 10.6829L19.3941 5.82056C19.7525 5.61294 20.2114 5.7352 20.419 6.09362C20.6266 6.45205 20.5044 6.91091 20.1459 7.11853L11.376 12.1985C11.1435 12.3332 10.8569 12.3332 10.6244 12.1987L1.79439 7.08871C1.43588 6.88124 1.31344 6.42243 1.52091 6.06392Z\" fill=\"#212C28\"></path>\r\n                                    <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M11 10.7891C11.4142 10.7891 11.75 11.1248 11.75 11.5391V20.6091C11.75 21.0233 11.4142 21.3591 11 21.3591C10.5858 21.3591 10.25 21.0233 10.25 20.6091V11.5391C10.25 11.1248 10.5858 10.7891 11 10.7891Z\" fill=\"#212C28\"></path>\r\n                                    <path d=\"M1.39014 8.16958C1.39014 6.78958 2.38012 5.1096 3.59012 4.4396L8.93011 1.46957C10.0701 0.83957 11.9401 0.83957 13.0801 1.46957L18.4201 4.4396C19.6301 5.1096 20.6201 6.78958 20.6201 8.16958V13.8196C20.6201 15.1996 19.6301 16.8796 18.4201 17.5496L13.0801 20.5196C11.9401 21.1496 10.0701 21.1496 8.93011 20.5196L3.59012 17.5496C2.38012 16.8796 1.39014 15.1996 1.39014 13.8196V12.9996\" stroke=\"#212C28\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                    <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M5.86106 2.72439C6.06836 2.36578 6.52711 2.24312 6.88572 2.45041L9.2541 3.81947L10.3058 4.42049L16.3758 7.93051C16.6076 8.06455 16.7504 8.31201 16.7504 8.57978V12.2397C16.7504 12.654 16.4146 12.9897 16.0004 12.9897C15.5862 12.9897 15.2504 12.654 15.2504 12.2397V9.01245L9.55824 5.72094L8.50502 5.11906L6.13503 3.74905C5.77642 3.54176 5.65376 3.083 5.86106 2.72439Z\" fill=\"#212C28\"></path></svg>\r\n                                Thông tin kiện hàng\r\n                            </div>\r\n                            ");
                    builder.OpenElement(370, "div");
                    builder.AddAttribute(371, "class", "vstack gap-10px");
                    builder.OpenElement(372, "div");
                    builder.AddAttribute(373, "class", "order-highlight heading-4");
                    builder.OpenElement(374, "div");
                    builder.AddAttribute(375, "class", "order-highlight_inner");
                    builder.AddMarkupContent(376, "\r\n                                        1 Kg = ");
                    builder.OpenElement(377, "span");
                    builder.AddAttribute(378, "class", "primary-color fw-bold");
                    builder.AddContent(379, bills.Sum(n => GartaFen.Const.Extensions.ToDecimal(n.WeightFee, 0m)) > 0m
                        ? string.Format(viCulture, "{0:#,##0}", bills.Sum(n => n.FeeTransport) / bills.Sum(n => GartaFen.Const.Extensions.ToDecimal(n.WeightFee, 0m)))
                        : "0");
                    builder.AddMarkupContent(380, " VNĐ");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(381, "\r\n                                ");
                    builder.OpenElement(382, "div");
                    builder.AddAttribute(383, "class", "order-item");
                    builder.OpenElement(384, "div");
                    builder.AddAttribute(385, "class", "hstack gap-2");
                    builder.OpenElement(386, "table");
                    builder.AddAttribute(387, "class", "table product-item_table table-borderless w-100 mb-0");
                    builder.OpenElement(388, "tbody");
                    builder.AddMarkupContent(389, "<tr><th class=\"px-1 text-center heading-4\">\r\n                                                        STT\r\n                                                    </th>\r\n                                                    <th class=\"px-1 text-start heading-4\">\r\n                                                        Mã kiện\r\n                                                    </th>\r\n                                                    <th class=\"px-1 text-center heading-4\">\r\n                                                        Kg\r\n                                                    </th>\r\n                                                    <th class=\"px-1 text-end heading-4\">\r\n                                                        Thành tiền\r\n                                                    </th></tr>");
                    int billIndex = 0;
                    foreach (var bill in bills)
                    {
                        billIndex++;
                        builder.OpenElement(390, "tr");
                        builder.AddMarkupContent(391, $"<td class=\"px-1 text-center heading-4\">\r\n                                                                {billIndex:00}\r\n                                                            </td>\r\n                                                            ");
                        builder.OpenElement(392, "td");
                        builder.AddAttribute(393, "class", "px-1 text-start heading-4");
                        builder.OpenElement(394, "div");
                        builder.AddAttribute(395, "class", "position-relative order-item_collapse");
                        builder.OpenElement(396, "button");
                        builder.AddAttribute(397, "type", "button");
                        builder.AddAttribute(398, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, DetailOption));
                        builder.AddAttribute(399, "class", "button-reset hstack gap-1 order-item_collapse__button fw-bold");
                        builder.AddContent(400, bill.CodeBill);
                        builder.AddMarkupContent(401, "\r\n                                                                        ");
                        builder.AddMarkupContent(402, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"8\" height=\"8\" viewBox=\"0 0 8 8\" fill=\"none\"><path class=\"plus\" d=\"M4.07202 7V1\" stroke=\"#1A8917\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                                            <path class=\"minus\" d=\"M7 4H1\" stroke=\"#1A8917\" stroke-width=\"1.5\" stroke-miterlimit=\"10\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>");
                        builder.CloseElement();
                        builder.AddMarkupContent(403, "\r\n                                                                    ");
                        builder.OpenElement(404, "div");
                        builder.AddAttribute(405, "class", "order-collapse_inner pseudo position-absolute bg-white zi-2");
                        builder.OpenElement(406, "div");
                        builder.AddAttribute(407, "class", "order-collapse_item position-relative hstack text-nowrap gap-4");
                        builder.AddMarkupContent(408, "<div class=\"order-collapse_item__decor\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"17\" height=\"12\" viewBox=\"0 0 17 12\" fill=\"none\"><path d=\"M1 0V3C1 7.41828 4.58172 11 9 11H17\" stroke=\"#CCCCCC\"></path></svg></div>\r\n                                                                            ");
                        builder.AddMarkupContent(409, "<div class=\"fw-bold text-black order-collapse_item__left\">\r\n                                                                                Kích thước\r\n                                                                            </div>\r\n                                                                            ");
                        builder.OpenElement(410, "div");
                        builder.AddAttribute(411, "class", "black-50-color fw-normal order-collapse_item__right");
                        builder.AddContent(412, bill.Longs);
                        builder.AddContent(413, " x ");
                        builder.AddContent(414, bill.Width);
                        builder.AddContent(415, " x ");
                        builder.AddContent(416, bill.Height);
                        builder.AddMarkupContent(417, " cm\r\n                                                                            ");
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.AddMarkupContent(418, "\r\n                                                                        ");
                        builder.OpenElement(419, "div");
                        builder.AddAttribute(420, "class", "order-collapse_item position-relative hstack text-nowrap gap-4");
                        builder.AddMarkupContent(421, "<div class=\"order-collapse_item__decor\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"17\" height=\"12\" viewBox=\"0 0 17 12\" fill=\"none\"><path d=\"M1 0V3C1 7.41828 4.58172 11 9 11H17\" stroke=\"#CCCCCC\"></path></svg></div>\r\n                                                                            ");
                        builder.AddMarkupContent(422, "<div class=\"fw-bold text-black order-collapse_item__left\">\r\n                                                                                KL quy đổi\r\n                                                                            </div>\r\n                                                                            ");
                        builder.OpenElement(423, "div");
                        builder.AddAttribute(424, "class", "black-50-color fw-normal order-collapse_item__right");
                        builder.AddContent(425, bill.WeightConvert);
                        builder.AddMarkupContent(426, " Kg\r\n                                                                            ");
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.AddMarkupContent(427, "\r\n                                                                        ");
                        builder.OpenElement(428, "div");
                        builder.AddAttribute(429, "class", "order-collapse_item position-relative hstack text-nowrap gap-4");
                        builder.AddMarkupContent(430, "<div class=\"order-collapse_item__decor\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"17\" height=\"12\" viewBox=\"0 0 17 12\" fill=\"none\"><path d=\"M1 0V3C1 7.41828 4.58172 11 9 11H17\" stroke=\"#CCCCCC\"></path></svg></div>\r\n                                                                            ");
                        builder.AddMarkupContent(431, "<div class=\"fw-bold text-black order-collapse_item__left\">\r\n                                                                                KL thực tế\r\n                                                                            </div>\r\n                                                                            ");
                        builder.OpenElement(432, "div");
                        builder.AddAttribute(433, "class", "black-50-color fw-normal order-collapse_item__right");
                        builder.AddContent(434, bill.WeightDeclare);
                        builder.AddMarkupContent(435, " Kg\r\n                                                                            ");
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.AddMarkupContent(436, "\r\n                                                            ");
                        builder.OpenElement(437, "td");
                        builder.AddAttribute(438, "class", "px-1 text-center heading-4");
                        builder.AddContent(439, bill.WeightFee);
                        builder.AddMarkupContent(440, " kg\r\n                                                            ");
                        builder.CloseElement();
                        builder.AddMarkupContent(441, "\r\n                                                            ");
                        builder.OpenElement(442, "td");
                        builder.AddAttribute(443, "class", "px-1 text-end heading-4");
                        builder.AddContent(444, string.Format(viCulture, "{0:#,##0đ}", bill.FeeTransport));
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    builder.OpenElement(445, "tr");
                    builder.AddAttribute(446, "class", "border-top");
                    builder.AddMarkupContent(447, "<td></td>\r\n                                                    ");
                    builder.AddMarkupContent(448, "<td class=\"px-1\" colspan=\"2\"><div class=\"text-end heading-4\">\r\n                                                            Tổng cộng\r\n                                                        </div></td>\r\n                                                    ");
                    builder.OpenElement(449, "td");
                    builder.AddAttribute(450, "class", "px-1");
                    builder.OpenElement(451, "div");
                    builder.AddAttribute(452, "class", "primary-color fw-bold text-end heading-4");
                    builder.AddContent(453, string.Format(viCulture, "{0:#,##0đ}", bills.Sum(n => n.FeeTransport)));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(454, "\r\n                        ");
                    builder.OpenElement(455, "div");
                    builder.AddAttribute(456, "class", "support-inner lookup-form user-form user-form_edit form-edit_user vstack gap-2 p-3 bg-white");
                    builder.OpenElement(457, "div");
                    builder.AddAttribute(458, "class", "order-box rounded-0");
                    builder.AddMarkupContent(459, "<div class=\"order-box_title heading-4 text-black hstack gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"22\" height=\"22\" viewBox=\"0 0 22 22\" fill=\"none\"><path d=\"M1 5C1 3.93913 1.42143 2.92172 2.17157 2.17157C2.92172 1.42143 3.93913 1 5 1H17C18.0609 1 19.0783 1.42143 19.8284 2.17157C20.5786 2.92172 21 3.93913 21 5V17C21 18.0609 20.5786 19.0783 19.8284 19.8284C19.0783 20.5786 18.0609 21 17 21H5C3.93913 21 2.92172 20.5786 2.17157 19.8284C1.42143 19.0783 1 18.0609 1 17V5Z\" stroke=\"black\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                        <path d=\"M7.5 10C8.88071 10 10 8.88071 10 7.5C10 6.11929 8.88071 5 7.5 5C6.11929 5 5 6.11929 5 7.5C5 8.88071 6.11929 10 7.5 10Z\" stroke=\"black\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                        <path d=\"M13.526 11.6213L5 21.0003H17.133C18.1586 21.0003 19.1422 20.5929 19.8674 19.8677C20.5926 19.1425 21 18.1589 21 17.1333V17.0003C21 16.5343 20.825 16.3553 20.51 16.0103L16.48 11.6153C16.2922 11.4104 16.0637 11.2469 15.8092 11.1353C15.5546 11.0236 15.2796 10.9662 15.0017 10.9668C14.7237 10.9674 14.449 11.0259 14.1949 11.1385C13.9408 11.2512 13.713 11.4157 13.526 11.6213V11.6213Z\" stroke=\"black\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path></svg>\r\n                                    Hình ảnh đính kèm\r\n                                </div>\r\n                                ");
                    builder.OpenElement(460, "div");
                    builder.AddAttribute(461, "class", "vstack gap-10px");
                    builder.OpenElement(462, "div");
                    builder.AddAttribute(463, "class", "row g-2");
                    foreach (var billWithPhoto in bills.Where(n => !string.IsNullOrEmpty(n.Photo)).ToList())
                    {
                        builder.OpenElement(464, "div");
                        builder.AddAttribute(465, "class", "col-3");
                        builder.OpenElement(466, "div");
                        builder.AddAttribute(467, "class", "order-item vstack gap-1 position-relative overflow-hidden");
                        builder.OpenElement(468, "a");
                        builder.AddAttribute(469, "href", billWithPhoto.Photo);
                        builder.AddAttribute(470, "data-fancybox", "file-dinh-kem");
                        builder.AddAttribute(471, "class", "stretched-link ratio ratio-1x1");
                        builder.OpenElement(472, "img");
                        builder.AddAttribute(473, "style", "border-radius: 18px;");
                        builder.AddAttribute(474, "src", billWithPhoto.Photo);
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    var extraBillImages = new List<ImageWithNoteModel>();
                    if (bills != null && bills.Count > 0 && order_info != null && order_info.ListImages != null && order_info.ListImages.Count > 0)
                    {
                        var checkBill = bills.Where(n => !string.IsNullOrEmpty(n.Photo)).Select(n => n.Photo).ToList();
                        if (checkBill != null && checkBill.Count > 0)
                        {
                            extraBillImages = order_info.ListImages.Where(n => !checkBill.Any(pt => n.Photo.Contains(pt))).ToList();
                        }
                    }
                    if (extraBillImages.Count > 0)
                    {
                        foreach (var image in extraBillImages)
                        {
                            builder.OpenElement(475, "a");
                            builder.AddAttribute(476, "href", image.Photo);
                            builder.AddAttribute(477, "data-fancybox", "file-dinh-kem");
                            builder.AddAttribute(478, "style", "display: none;");
                            builder.OpenElement(479, "img");
                            builder.AddAttribute(480, "src", image.Photo);
                            builder.AddAttribute(481, "alt", image.Note);
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(482, "\r\n                        ");
                    builder.OpenElement(483, "div");
                    builder.AddAttribute(484, "class", "order-box p-3 bg-white");
                    builder.AddMarkupContent(485, "<div class=\"order-box_title heading-3 text-black hstack gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6 2.75C4.20421 2.75 2.75 4.20421 2.75 6V13.25H13C13.6858 13.25 14.25 12.6858 14.25 12V2.75H6ZM1.25 6C1.25 3.37579 3.37579 1.25 6 1.25H15C15.4142 1.25 15.75 1.58579 15.75 2V12C15.75 13.5142 14.5142 14.75 13 14.75H2C1.58579 14.75 1.25 14.4142 1.25 14V6Z\" fill=\"#212C28\"></path>\r\n                                    <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M14.25 5C14.25 4.58579 14.5858 4.25 15 4.25H16.84C17.8339 4.25 18.7377 4.788 19.2286 5.63341L19.231 5.63766L19.231 5.63767L20.9411 8.62766C21.0738 8.85978 21.0729 9.14502 20.9388 9.37633C20.8046 9.60763 20.5574 9.75 20.29 9.75H19C18.8642 9.75 18.75 9.86421 18.75 10V13C18.75 13.1358 18.8642 13.25 19 13.25H22C22.4142 13.25 22.75 13.5858 22.75 14V17C22.75 19.0742 21.0742 20.75 19 20.75H18C17.5858 20.75 17.25 20.4142 17.25 20C17.25 19.3142 16.6858 18.75 16 18.75C15.3142 18.75 14.75 19.3142 14.75 20C14.75 20.4142 14.4142 20.75 14 20.75H10C9.58579 20.75 9.25 20.4142 9.25 20C9.25 19.3142 8.68579 18.75 8 18.75C7.31421 18.75 6.75 19.3142 6.75 20C6.75 20.4142 6.41421 20.75 6 20.75H5C2.92579 20.75 1.25 19.0742 1.25 17V14C1.25 13.5858 1.58579 13.25 2 13.25H13C13.6858 13.25 14.25 12.6858 14.25 12V5ZM15.75 5.75V12C15.75 13.5142 14.5142 14.75 13 14.75H2.75V17C2.75 18.2458 3.75421 19.25 5 19.25H5.35431C5.68227 18.0981 6.74559 17.25 8 17.25C9.25441 17.25 10.3177 18.0981 10.6457 19.25H13.3543C13.6823 18.0981 14.7456 17.25 16 17.25C17.2544 17.25 18.3177 18.0981 18.6457 19.25H19C20.2458 19.25 21.25 18.2458 21.25 17V14.75H19C18.0358 14.75 17.25 13.9642 17.25 13V10C17.25 9.03676 18.0342 8.25159 18.9971 8.25L17.9314 6.38661C17.931 6.38599 17.9307 6.38537 17.9303 6.38475C17.701 5.99126 17.2854 5.75 16.84 5.75H15.75Z\" fill=\"#212C28\"></path>\r\n                                    <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M8 18.75C7.30964 18.75 6.75 19.3096 6.75 20C6.75 20.6904 7.30964 21.25 8 21.25C8.69036 21.25 9.25 20.6904 9.25 20C9.25 19.3096 8.69036 18.75 8 18.75ZM5.25 20C5.25 18.4812 6.48122 17.25 8 17.25C9.51878 17.25 10.75 18.4812 10.75 20C10.75 21.5188 9.51878 22.75 8 22.75C6.48122 22.75 5.25 21.5188 5.25 20Z\" fill=\"#212C28\"></path>\r\n                                    <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M16 18.75C15.3096 18.75 14.75 19.3096 14.75 20C14.75 20.6904 15.3096 21.25 16 21.25C16.6904 21.25 17.25 20.6904 17.25 20C17.25 19.3096 16.6904 18.75 16 18.75ZM13.25 20C13.25 18.4812 14.4812 17.25 16 17.25C17.5188 17.25 18.75 18.4812 18.75 20C18.75 21.5188 17.5188 22.75 16 22.75C14.4812 22.75 13.25 21.5188 13.25 20Z\" fill=\"#212C28\"></path>\r\n                                    <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M19 9.75C18.8642 9.75 18.75 9.86421 18.75 10V13C18.75 13.1358 18.8642 13.25 19 13.25H21.25V12.1987L19.8542 9.75H19ZM17.25 10C17.25 9.03579 18.0358 8.25 19 8.25H20.29C20.5594 8.25 20.8082 8.39452 20.9416 8.6286L22.6516 11.6286C22.7161 11.7418 22.75 11.8698 22.75 12V14C22.75 14.4142 22.4142 14.75 22 14.75H19C18.0358 14.75 17.25 13.9642 17.25 13V10Z\" fill=\"#212C28\"></path></svg>\r\n                                Hình thức vận chuyển\r\n                            </div>\r\n                            ");
                    builder.OpenElement(486, "div");
                    builder.AddAttribute(487, "class", "vstack gap-10px");
                    builder.OpenElement(488, "div");
                    builder.AddAttribute(489, "class", "order-highlight heading-4");
                    if (order_info.TypeShipID == ShipTypeEnum.TieuChuan)
                    {
                        builder.OpenElement(490, "div");
                        builder.AddAttribute(491, "class", "order-highlight_inner hstack justify-content-center gap-1");
                        builder.AddMarkupContent(492, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M14 2.92V11.23C14 12.25 13.17 13.08 12.15 13.08H3C2.45 13.08 2 12.63 2 12.08V5.69C2 3.65 3.65 2 5.69 2H13.07C13.59 2 14 2.41 14 2.92Z\" fill=\"#444444\"></path>\r\n                                                    <path d=\"M21.5 15.5C21.78 15.5 22 15.72 22 16V17C22 18.66 20.66 20 19 20C19 18.35 17.65 17 16 17C14.35 17 13 18.35 13 20H11C11 18.35 9.65 17 8 17C6.35 17 5 18.35 5 20C3.34 20 2 18.66 2 17V15C2 14.45 2.45 14 3 14H12.5C13.88 14 15 12.88 15 11.5V6C15 5.45 15.45 5 16 5H16.84C17.56 5 18.22 5.39 18.58 6.01L19.22 7.13C19.31 7.29 19.19 7.5 19 7.5C17.62 7.5 16.5 8.62 16.5 10V13C16.5 14.38 17.62 15.5 19 15.5H21.5Z\" fill=\"#444444\"></path>\r\n                                                    <path d=\"M8 22C9.10457 22 10 21.1046 10 20C10 18.8954 9.10457 18 8 18C6.89543 18 6 18.8954 6 20C6 21.1046 6.89543 22 8 22Z\" fill=\"#444444\"></path>\r\n                                                    <path d=\"M16 22C17.1046 22 18 21.1046 18 20C18 18.8954 17.1046 18 16 18C14.8954 18 14 18.8954 14 20C14 21.1046 14.8954 22 16 22Z\" fill=\"#444444\"></path>\r\n                                                    <path d=\"M22 12.53V14H19C18.45 14 18 13.55 18 13V10C18 9.45 18.45 9 19 9H20.29L21.74 11.54C21.91 11.84 22 12.18 22 12.53Z\" fill=\"#444444\"></path></svg>\r\n                                                ");
                        builder.OpenElement(493, "span");
                        builder.AddAttribute(494, "class", "primary-color fw-bold");
                        builder.AddContent(495, Enums.AsString(ShipTypeEnum.TieuChuan, EnumFormat.Description));
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    if (order_info.TypeShipID == ShipTypeEnum.TiepKiem)
                    {
                        builder.OpenElement(496, "div");
                        builder.AddAttribute(497, "class", "order-highlight_inner hstack justify-content-center gap-1");
                        builder.AddMarkupContent(498, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M3 6V10.7574C3 11.553 3.31607 12.3161 3.87868 12.8787L11.8787 20.8787C13.0503 22.0503 14.9497 22.0503 16.1213 20.8787L20.8787 16.1213C22.0503 14.9497 22.0503 13.0503 20.8787 11.8787L12.8787 3.87868C12.3161 3.31607 11.553 3 10.7574 3H6C4.34315 3 3 4.34315 3 6ZM9 11C10.1046 11 11 10.1046 11 9C11 7.89543 10.1046 7 9 7C7.89543 7 7 7.89543 7 9C7 10.1046 7.89543 11 9 11Z\" fill=\"#444444\"></path></svg>\r\n                                                ");
                        builder.OpenElement(499, "span");
                        builder.AddAttribute(500, "class", "primary-color fw-bold");
                        builder.AddContent(501, Enums.AsString(ShipTypeEnum.TiepKiem, EnumFormat.Description));
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    if (order_info.TypeShipID == ShipTypeEnum.UuTien)
                    {
                        builder.OpenElement(502, "div");
                        builder.AddAttribute(503, "class", "order-highlight_inner hstack justify-content-center gap-1");
                        builder.AddMarkupContent(504, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M20.0501 10.6296L15.3801 8.61957L14.3401 8.17957C14.1801 8.09957 14.0401 7.88957 14.0401 7.70957V4.64957C14.0401 3.68957 13.3301 2.54957 12.4701 2.10957C12.1701 1.95957 11.8101 1.95957 11.5101 2.10957C10.6601 2.54957 9.95006 3.69957 9.95006 4.65957V7.71957C9.95006 7.89957 9.81006 8.10957 9.65006 8.18957L3.95006 10.6396C3.32006 10.8996 2.81006 11.6896 2.81006 12.3696V13.6896C2.81006 14.5396 3.45006 14.9596 4.24006 14.6196L9.25006 12.4596C9.64006 12.2896 9.96006 12.4996 9.96006 12.9296V14.0396V15.8396C9.96006 16.0696 9.83006 16.3996 9.67006 16.5596L7.35006 18.8896C7.11006 19.1296 7.00006 19.5996 7.11006 19.9396L7.56006 21.2996C7.74006 21.8896 8.41006 22.1696 8.96006 21.8896L11.3401 19.8896C11.7001 19.5796 12.2901 19.5796 12.6501 19.8896L15.0301 21.8896C15.5801 22.1596 16.2501 21.8896 16.4501 21.2996L16.9001 19.9396C17.0101 19.6096 16.9001 19.1296 16.6601 18.8896L14.3401 16.5596C14.1701 16.3996 14.0401 16.0696 14.0401 15.8396V12.9296C14.0401 12.4996 14.3501 12.2996 14.7501 12.4596L19.7601 14.6196C20.5501 14.9596 21.1901 14.5396 21.1901 13.6896V12.3696C21.1901 11.6896 20.6801 10.8996 20.0501 10.6296Z\" fill=\"#292D32\"></path></svg>\r\n                                                ");
                        builder.OpenElement(505, "span");
                        builder.AddAttribute(506, "class", "primary-color fw-bold");
                        builder.AddContent(507, Enums.AsString(ShipTypeEnum.UuTien, EnumFormat.Description));
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.AddMarkupContent(508, "\r\n                                ");
                    builder.OpenElement(509, "div");
                    builder.AddAttribute(510, "class", "order-item");
                    builder.AddMarkupContent(511, "<div class=\"hstack primary-color heading-4 gap-2\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M4.22555 4.07824C3.95814 3.95676 3.64626 3.97779 3.39818 4.13402C3.15009 4.29024 3 4.56013 3 4.85V17.6C3 17.9315 3.19586 18.2328 3.50172 18.3718L9.10858 20.9187C9.15749 20.9414 9.20818 20.9594 9.25992 20.9726C9.38557 21.0048 9.51635 21.0085 9.64244 20.9843C9.70437 20.9725 9.76516 20.9539 9.82367 20.9287L15.5097 18.5303L20.7745 20.9218C21.0419 21.0432 21.3537 21.0222 21.6018 20.866C21.8499 20.7098 22 20.4398 22 20.15V7.4C22 7.06846 21.8041 6.76718 21.4983 6.62824L15.889 4.08022C15.852 4.06315 15.8139 4.04877 15.7752 4.03712C15.6927 4.0123 15.6076 3.99999 15.5227 4C15.455 4 15.3872 4.00782 15.3207 4.02358C15.2717 4.03518 15.2236 4.05103 15.1769 4.0711L9.49027 6.46975L4.22555 4.07824ZM14.6591 6.13906L10.3409 7.96049V18.8609L14.6591 17.0395V6.13906ZM16.3864 17.0562L20.2727 18.8215V7.94385L16.3864 6.17847V17.0562ZM4.72727 6.17847L8.61364 7.94385V18.8215L4.72727 17.0562V6.17847Z\" fill=\"#076007\"></path></svg>\r\n                                        Địa chỉ kho đích\r\n                                    </div>\r\n                                    ");
                    builder.OpenElement(512, "div");
                    builder.AddAttribute(513, "class", "heading-4 mt-1 fw-normal black-50-color");
                    builder.OpenElement(514, "span");
                    builder.AddAttribute(515, "class", "fw-bold");
                    builder.AddContent(516, order_info.ToStockName);
                    builder.CloseElement();
                    builder.AddContent(517, " | ");
                    builder.AddContent(518, order_info.ToStockPhone);
                    builder.AddMarkupContent(519, " <br>\r\n                                        ");
                    builder.AddContent(520, order_info.ToStockAddress);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            else if (tab_active == 2)
            {
                builder.OpenElement(521, "div");
                builder.AddAttribute(522, "class", "theme-tabs theme-tabs_dark theme-tabs_overflow mt-1");
                builder.OpenElement(523, "ul");
                builder.AddAttribute(524, "class", "nav nav-tabs border-0 flex-nowrap align-items-center justify-content-start");
                builder.OpenElement(525, "li");
                builder.AddAttribute(526, "class", "nav-item");
                builder.OpenElement(527, "a");
                builder.AddAttribute(528, "href", "javascript:;");
                builder.AddAttribute(529, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildTwo(0)));
                builder.AddAttribute(530, "class", (tab_active_child_two == 0 ? "active" : "") + " nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
                builder.AddMarkupContent(531, "\r\n                                Tất cả\r\n                            ");
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(532, "\r\n                        ");
                builder.OpenElement(533, "li");
                builder.AddAttribute(534, "class", "nav-item");
                builder.OpenElement(535, "a");
                builder.AddAttribute(536, "href", "javascript:;");
                builder.AddAttribute(537, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildTwo(1)));
                builder.AddAttribute(538, "class", (tab_active_child_two == 1 ? "active" : "") + " nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
                builder.AddMarkupContent(539, "\r\n                                Hàng hoá\r\n                            ");
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(540, "\r\n                        ");
                builder.OpenElement(541, "li");
                builder.AddAttribute(542, "class", "nav-item");
                builder.OpenElement(543, "a");
                builder.AddAttribute(544, "href", "javascript:;");
                builder.AddAttribute(545, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildTwo(2)));
                builder.AddAttribute(546, "class", (tab_active_child_two == 2 ? "active" : "") + " nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
                builder.AddMarkupContent(547, "\r\n                                Tài chính\r\n                            ");
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(548, "\r\n                        ");
                builder.OpenElement(549, "li");
                builder.AddAttribute(550, "class", "nav-item");
                builder.OpenElement(551, "a");
                builder.AddAttribute(552, "href", "javascript:;");
                builder.AddAttribute(553, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTabChildTwo(3)));
                builder.AddAttribute(554, "class", (tab_active_child_two == 3 ? "active" : "") + " nav-link px-3 pseudo hstack align-items-center justify-content-center w-100 mb-0 button-reset");
                builder.AddMarkupContent(555, "\r\n                                Chat\r\n                            ");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(556, "\r\n                ");
                builder.OpenElement(557, "div");
                builder.AddAttribute(558, "class", "order-wrapper order-spacing mt-3 vstack gap-3");
                builder.OpenElement(559, "div");
                builder.AddAttribute(560, "class", "order-status p-3 bg-white");
                if (tab_active_child_two == 0)
                {
                    if (notes.Count == 0)
                    {
                        builder.OpenComponent<NoData>(561);
                        builder.CloseComponent();
                    }
                    else
                    {
                        foreach (var note in notes)
                        {
                            if (note.IsChat)
                            {
                                builder.OpenElement(562, "div");
                                builder.AddAttribute(563, "class", "order-status_item heading-4");
                                builder.OpenElement(564, "div");
                                builder.AddAttribute(565, "class", "hstack gap-2");
                                builder.AddMarkupContent(566, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.29572 2.16699L9.03261 2.16699C10.1008 2.16698 10.947 2.16698 11.6165 2.24611C12.3038 2.32736 12.8696 2.49791 13.3422 2.88579C13.5026 3.01738 13.6496 3.16441 13.7812 3.32475C14.1691 3.79738 14.3396 4.36318 14.4209 5.05049C14.5 5.71997 14.5 6.5662 14.5 7.63436V7.69962C14.5 8.76779 14.5 9.61402 14.4209 10.2835C14.3396 10.9708 14.1691 11.5366 13.7812 12.0092C13.6496 12.1696 13.5026 12.3166 13.3422 12.4482C12.8696 12.8361 12.3038 13.0066 11.6165 13.0879C10.947 13.167 10.1008 13.167 9.03261 13.167H6.2015C5.76311 13.167 5.59639 13.1683 5.4411 13.1923C5.09721 13.2453 4.77116 13.3804 4.4905 13.586C4.36377 13.6789 4.24492 13.7958 3.93493 14.1058L3.92402 14.1167C3.74888 14.2919 3.60193 14.4388 3.48026 14.5471C3.36465 14.65 3.21741 14.7694 3.04085 14.8292C2.48694 15.0168 1.87975 14.7653 1.6207 14.241C1.53813 14.0738 1.51848 13.8853 1.50947 13.7308C1.49999 13.5682 1.5 13.3604 1.5 13.1128L1.5 7.96271C1.49999 6.73754 1.49998 5.76712 1.60209 5.00764C1.70718 4.22603 1.92859 3.5934 2.4275 3.09449C2.9264 2.59558 3.55904 2.37417 4.34065 2.26908C5.10013 2.16697 6.07055 2.16698 7.29572 2.16699ZM4.4739 3.26016C3.80317 3.35034 3.41674 3.51945 3.1346 3.80159C2.85246 4.08373 2.68335 4.47017 2.59317 5.14089C2.50106 5.826 2.5 6.72911 2.5 8.00033V13.0972C2.5 13.3645 2.50021 13.5427 2.50777 13.6726C2.51291 13.7607 2.52061 13.7984 2.52238 13.8076C2.56002 13.8728 2.63699 13.9047 2.7097 13.8852C2.71746 13.8799 2.74957 13.8587 2.81551 13.8C2.91267 13.7136 3.03885 13.5877 3.22783 13.3987L3.25644 13.3701C3.52826 13.0982 3.70327 12.9232 3.8994 12.7794C4.30958 12.4788 4.78613 12.2815 5.28873 12.204C5.52905 12.1669 5.77657 12.1669 6.16104 12.167L9 12.167C10.1081 12.167 10.8952 12.1662 11.4991 12.0948C12.092 12.0247 12.4429 11.8926 12.7079 11.6752C12.8176 11.5851 12.9182 11.4846 13.0082 11.3748C13.2256 11.1099 13.3577 10.759 13.4278 10.1661C13.4992 9.56216 13.5 8.77507 13.5 7.66699C13.5 6.55892 13.4992 5.77182 13.4278 5.16788C13.3577 4.57497 13.2256 4.22408 13.0082 3.95914C12.9182 3.84943 12.8176 3.74884 12.7079 3.6588C12.4429 3.44138 12.092 3.30928 11.4991 3.2392C10.8952 3.16781 10.1081 3.16699 9 3.16699H7.33333C6.06212 3.16699 5.15901 3.16805 4.4739 3.26016Z\" fill=\"#076007\"></path>\r\n                                                    <ellipse cx=\"5\" cy=\"7.66699\" rx=\"1\" ry=\"1\" fill=\"#076007\"></ellipse>\r\n                                                    <ellipse cx=\"8\" cy=\"7.66699\" rx=\"1\" ry=\"1\" fill=\"#076007\"></ellipse>\r\n                                                    <ellipse cx=\"11\" cy=\"7.66699\" rx=\"1\" ry=\"1\" fill=\"#076007\"></ellipse>\r\n                                                    <ellipse cx=\"12.6667\" cy=\"3.33333\" rx=\"3.33333\" ry=\"3.33333\" fill=\"#FF4545\"></ellipse></svg>\r\n                                                ");
                                builder.AddMarkupContent(567, "<div class=\"primary-color\">Chat</div>\r\n                                                ");
                                builder.OpenElement(568, "div");
                                builder.AddAttribute(569, "class", "order-status_item__time gray-color fw-normal pseudo");
                                builder.AddContent(570, note.Date.ToString("HH:mm dd.MM.yyyy"));
                                builder.CloseElement();
                                builder.CloseElement();
                                builder.AddMarkupContent(571, "\r\n                                            ");
                                builder.OpenElement(572, "div");
                                builder.AddAttribute(573, "class", "order-status_content");
                                builder.OpenElement(574, "div");
                                builder.AddAttribute(575, "class", "order-status_content--box text-black fw-bold");
                                builder.OpenElement(576, "div");
                                builder.AddAttribute(577, "class", "limit");
                                builder.OpenElement(578, "span");
                                builder.AddAttribute(579, "class", "fw-normal red-color");
                                builder.AddContent(580, note.FullName);
                                builder.AddContent(581, ":");
                                builder.CloseElement();
                                builder.AddContent(582, note.Content);
                                builder.CloseElement();
                                builder.CloseElement();
                                builder.CloseElement();
                                builder.CloseElement();
                            }
                            else
                            {
                                builder.OpenElement(583, "div");
                                builder.AddAttribute(584, "class", "order-status_item heading-4");
                                builder.OpenElement(585, "div");
                                builder.AddAttribute(586, "class", "hstack gap-2");
                                builder.AddMarkupContent(587, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"14\" height=\"16\" viewBox=\"0 0 14 16\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M0.680484 4.7096C0.818799 4.4706 1.12468 4.38897 1.36368 4.52729L6.99978 7.78894L12.5959 4.54737C12.8349 4.40895 13.1408 4.49046 13.2792 4.72941C13.4176 4.96836 13.3361 5.27427 13.0972 5.41268L7.25052 8.79936C7.09557 8.88911 6.90445 8.88915 6.74946 8.79946L0.862802 5.3928C0.623796 5.25449 0.54217 4.94861 0.680484 4.7096Z\" fill=\"#1A8917\"></path>\r\n                                                    <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7 7.86035C7.27614 7.86035 7.5 8.08421 7.5 8.36035V14.407C7.5 14.6832 7.27614 14.907 7 14.907C6.72386 14.907 6.5 14.6832 6.5 14.407V8.36035C6.5 8.08421 6.72386 7.86035 7 7.86035Z\" fill=\"#1A8917\"></path>\r\n                                                    <path d=\"M0.593384 6.11371C0.593384 5.19371 1.25337 4.07372 2.06004 3.62705L5.62004 1.64703C6.38004 1.22703 7.6267 1.22703 8.3867 1.64703L11.9467 3.62705C12.7534 4.07372 13.4134 5.19371 13.4134 6.11371V9.88039C13.4134 10.8004 12.7534 11.9204 11.9467 12.367L8.3867 14.3471C7.6267 14.7671 6.38004 14.7671 5.62004 14.3471L2.06004 12.367C1.25337 11.9204 0.593384 10.8004 0.593384 9.88039V9.33372\" stroke=\"#1A8917\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                    <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M3.57404 2.48325C3.71224 2.24418 4.01808 2.1624 4.25715 2.3006L5.83607 3.21331L6.5372 3.61399L10.5839 5.954C10.7384 6.04336 10.8336 6.20833 10.8336 6.38684V8.82682C10.8336 9.10297 10.6097 9.32682 10.3336 9.32682C10.0574 9.32682 9.83358 9.10297 9.83358 8.82682V6.67529L6.03883 4.48095L5.33668 4.0797L3.75669 3.16636C3.51762 3.02816 3.43584 2.72232 3.57404 2.48325Z\" fill=\"#1A8917\"></path></svg>\r\n                                                ");
                                builder.AddMarkupContent(588, "<div class=\"primary-color\">Hàng hóa</div>\r\n                                                ");
                                builder.OpenElement(589, "div");
                                builder.AddAttribute(590, "class", "order-status_item__time gray-color fw-normal pseudo");
                                builder.AddContent(591, note.Date.ToString("HH:mm dd.MM.yyyy"));
                                builder.CloseElement();
                                builder.CloseElement();
                                builder.AddMarkupContent(592, "\r\n                                            ");
                                builder.OpenElement(593, "div");
                                builder.AddAttribute(594, "class", "order-status_content");
                                builder.OpenElement(595, "div");
                                builder.AddAttribute(596, "class", "black-50-color fw-normal order-status_content--description");
                                builder.AddContent(597, note.Content);
                                builder.CloseElement();
                                builder.CloseElement();
                                builder.CloseElement();
                            }
                        }
                    }
                }
                else if (tab_active_child_two == 1)
                {
                    if (notes.Count == 0)
                    {
                        builder.OpenComponent<NoData>(598);
                        builder.CloseComponent();
                    }
                    else
                    {
                        foreach (var note in notes)
                        {
                            builder.OpenElement(599, "div");
                            builder.AddAttribute(600, "class", "order-status_item heading-4");
                            builder.OpenElement(601, "div");
                            builder.AddAttribute(602, "class", "hstack gap-2");
                            builder.AddMarkupContent(603, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"14\" height=\"16\" viewBox=\"0 0 14 16\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M0.680484 4.7096C0.818799 4.4706 1.12468 4.38897 1.36368 4.52729L6.99978 7.78894L12.5959 4.54737C12.8349 4.40895 13.1408 4.49046 13.2792 4.72941C13.4176 4.96836 13.3361 5.27427 13.0972 5.41268L7.25052 8.79936C7.09557 8.88911 6.90445 8.88915 6.74946 8.79946L0.862802 5.3928C0.623796 5.25449 0.54217 4.94861 0.680484 4.7096Z\" fill=\"#1A8917\"></path>\r\n                                                <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7 7.86035C7.27614 7.86035 7.5 8.08421 7.5 8.36035V14.407C7.5 14.6832 7.27614 14.907 7 14.907C6.72386 14.907 6.5 14.6832 6.5 14.407V8.36035C6.5 8.08421 6.72386 7.86035 7 7.86035Z\" fill=\"#1A8917\"></path>\r\n                                                <path d=\"M0.593384 6.11371C0.593384 5.19371 1.25337 4.07372 2.06004 3.62705L5.62004 1.64703C6.38004 1.22703 7.6267 1.22703 8.3867 1.64703L11.9467 3.62705C12.7534 4.07372 13.4134 5.19371 13.4134 6.11371V9.88039C13.4134 10.8004 12.7534 11.9204 11.9467 12.367L8.3867 14.3471C7.6267 14.7671 6.38004 14.7671 5.62004 14.3471L2.06004 12.367C1.25337 11.9204 0.593384 10.8004 0.593384 9.88039V9.33372\" stroke=\"#1A8917\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                                                <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M3.57404 2.48325C3.71224 2.24418 4.01808 2.1624 4.25715 2.3006L5.83607 3.21331L6.5372 3.61399L10.5839 5.954C10.7384 6.04336 10.8336 6.20833 10.8336 6.38684V8.82682C10.8336 9.10297 10.6097 9.32682 10.3336 9.32682C10.0574 9.32682 9.83358 9.10297 9.83358 8.82682V6.67529L6.03883 4.48095L5.33668 4.0797L3.75669 3.16636C3.51762 3.02816 3.43584 2.72232 3.57404 2.48325Z\" fill=\"#1A8917\"></path></svg>\r\n                                            ");
                            builder.AddMarkupContent(604, "<div class=\"primary-color\">Hàng hóa</div>\r\n                                            ");
                            builder.OpenElement(605, "div");
                            builder.AddAttribute(606, "class", "order-status_item__time gray-color fw-normal pseudo");
                            builder.AddContent(607, note.Date.ToString("HH:mm dd.MM.yyyy"));
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.AddMarkupContent(608, "\r\n                                        ");
                            builder.OpenElement(609, "div");
                            builder.AddAttribute(610, "class", "order-status_content");
                            builder.OpenElement(611, "div");
                            builder.AddAttribute(612, "class", "black-50-color fw-normal order-status_content--description");
                            builder.AddContent(613, note.Content);
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                }
                else if (tab_active_child_two == 2)
                {
                    if (notes.Count == 0)
                    {
                        builder.OpenComponent<NoData>(614);
                        builder.CloseComponent();
                    }
                    else
                    {
                        foreach (var note in notes)
                        {
                            builder.OpenElement(615, "div");
                            builder.AddAttribute(616, "class", "order-status_item heading-4");
                            builder.OpenElement(617, "div");
                            builder.AddAttribute(618, "class", "hstack gap-2");
                            builder.AddMarkupContent(619, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M4 5.99961C4 5.7787 4.17909 5.59961 4.4 5.59961H8.4C8.62091 5.59961 8.8 5.7787 8.8 5.99961C8.8 6.22052 8.62091 6.39961 8.4 6.39961H4.4C4.17909 6.39961 4 6.22052 4 5.99961Z\" fill=\"#E9750E\"></path>\r\n                                                <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M12.3467 7.0334C12.0805 7.0334 11.8441 7.13698 11.6732 7.31243L11.6661 7.31961C11.4682 7.51279 11.3569 7.78867 11.3849 8.08213L11.3853 8.08683L11.3853 8.08683C11.4255 8.5695 11.8831 8.96672 12.4266 8.96672H13.7248C13.8855 8.95812 14 8.83076 14 8.68674V7.31337C14 7.16935 13.8855 7.042 13.7248 7.0334H12.3467ZM11.1036 6.7507C11.4258 6.42173 11.8679 6.2334 12.3467 6.2334H13.7333C13.7381 6.2334 13.7429 6.23348 13.7476 6.23365C14.3305 6.25447 14.8 6.72576 14.8 7.31337V8.68674C14.8 9.27436 14.3305 9.74564 13.7476 9.76646C13.7429 9.76663 13.7381 9.76672 13.7333 9.76672H12.4266C11.5309 9.76672 10.6692 9.11169 10.5882 8.15563C10.5372 7.6118 10.7443 7.10355 11.1036 6.7507Z\" fill=\"#E9750E\"></path>\r\n                                                <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M4.39996 2.73359C4.23236 2.73359 4.07275 2.74556 3.92078 2.76894L3.90977 2.77048C3.14919 2.86592 2.54527 3.19277 2.13022 3.67973C1.71434 4.16765 1.46663 4.84179 1.46663 5.66693V10.3336C1.46663 11.2427 1.76791 11.9692 2.26614 12.4674C2.76436 12.9656 3.49086 13.2669 4.39996 13.2669H10.4C11.3091 13.2669 12.0356 12.9656 12.5338 12.4674C13.032 11.9692 13.3333 11.2427 13.3333 10.3336V9.76692H12.4266C11.5309 9.76692 10.6692 9.11191 10.5882 8.15588C10.5371 7.61203 10.7442 7.10377 11.1036 6.75091C11.4258 6.42194 11.8679 6.2336 12.3466 6.2336H13.3333V5.66693C13.3333 4.8361 13.0812 4.15772 12.6588 3.66826C12.2371 3.17964 11.624 2.85381 10.8538 2.76424C10.8472 2.76348 10.8407 2.76256 10.8342 2.76148C10.7063 2.74015 10.5651 2.73359 10.4 2.73359H4.39996ZM3.80466 1.9774C3.99763 1.94801 4.19617 1.93359 4.39996 1.93359H10.4C10.5784 1.93359 10.767 1.94012 10.9557 1.97072C11.9013 2.0828 12.7013 2.49307 13.2645 3.14559C13.8287 3.79946 14.1333 4.67109 14.1333 5.66693V6.6336C14.1333 6.85452 13.9542 7.0336 13.7333 7.0336H12.3466C12.0805 7.0336 11.844 7.13718 11.6732 7.31263L11.666 7.31982C11.4681 7.51299 11.3569 7.78888 11.3848 8.08233L11.3853 8.08704L11.3852 8.08704C11.4255 8.5697 11.8831 8.96692 12.4266 8.96692H13.7333C13.9542 8.96692 14.1333 9.146 14.1333 9.36692V10.3336C14.1333 11.4245 13.7679 12.3647 13.0995 13.0331C12.431 13.7015 11.4909 14.0669 10.4 14.0669H4.39996C3.30906 14.0669 2.3689 13.7015 1.70045 13.0331C1.032 12.3647 0.666626 11.4245 0.666626 10.3336V5.66693C0.666626 4.67873 0.965576 3.81287 1.52137 3.16079C2.0769 2.50902 2.86764 2.09621 3.80466 1.9774Z\" fill=\"#E9750E\"></path></svg>\r\n                                            ");
                            builder.AddMarkupContent(620, "<div class=\"orange-color\">Tài chính</div>\r\n                                            ");
                            builder.OpenElement(621, "div");
                            builder.AddAttribute(622, "class", "order-status_item__time gray-color fw-normal pseudo");
                            builder.AddContent(623, note.Date.ToString("HH:mm dd.MM.yyyy"));
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.AddMarkupContent(624, "\r\n                                        ");
                            builder.OpenElement(625, "div");
                            builder.AddAttribute(626, "class", "order-status_content");
                            builder.OpenElement(627, "div");
                            builder.AddAttribute(628, "class", "black-50-color fw-normal order-status_content--description");
                            builder.AddContent(629, note.Content);
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                }
                else if (tab_active_child_two == 3)
                {
                    var chats = notes.Where(n => n.IsChat).ToList();
                    if (chats.Count > 0)
                    {
                        foreach (var chat in chats)
                        {
                            builder.OpenElement(630, "div");
                            builder.AddAttribute(631, "class", "order-status_item heading-4");
                            builder.OpenElement(632, "div");
                            builder.AddAttribute(633, "class", "hstack gap-2");
                            builder.AddMarkupContent(634, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M7.29572 2.16699L9.03261 2.16699C10.1008 2.16698 10.947 2.16698 11.6165 2.24611C12.3038 2.32736 12.8696 2.49791 13.3422 2.88579C13.5026 3.01738 13.6496 3.16441 13.7812 3.32475C14.1691 3.79738 14.3396 4.36318 14.4209 5.05049C14.5 5.71997 14.5 6.5662 14.5 7.63436V7.69962C14.5 8.76779 14.5 9.61402 14.4209 10.2835C14.3396 10.9708 14.1691 11.5366 13.7812 12.0092C13.6496 12.1696 13.5026 12.3166 13.3422 12.4482C12.8696 12.8361 12.3038 13.0066 11.6165 13.0879C10.947 13.167 10.1008 13.167 9.03261 13.167H6.2015C5.76311 13.167 5.59639 13.1683 5.4411 13.1923C5.09721 13.2453 4.77116 13.3804 4.4905 13.586C4.36377 13.6789 4.24492 13.7958 3.93493 14.1058L3.92402 14.1167C3.74888 14.2919 3.60193 14.4388 3.48026 14.5471C3.36465 14.65 3.21741 14.7694 3.04085 14.8292C2.48694 15.0168 1.87975 14.7653 1.6207 14.241C1.53813 14.0738 1.51848 13.8853 1.50947 13.7308C1.49999 13.5682 1.5 13.3604 1.5 13.1128L1.5 7.96271C1.49999 6.73754 1.49998 5.76712 1.60209 5.00764C1.70718 4.22603 1.92859 3.5934 2.4275 3.09449C2.9264 2.59558 3.55904 2.37417 4.34065 2.26908C5.10013 2.16697 6.07055 2.16698 7.29572 2.16699ZM4.4739 3.26016C3.80317 3.35034 3.41674 3.51945 3.1346 3.80159C2.85246 4.08373 2.68335 4.47017 2.59317 5.14089C2.50106 5.826 2.5 6.72911 2.5 8.00033V13.0972C2.5 13.3645 2.50021 13.5427 2.50777 13.6726C2.51291 13.7607 2.52061 13.7984 2.52238 13.8076C2.56002 13.8728 2.63699 13.9047 2.7097 13.8852C2.71746 13.8799 2.74957 13.8587 2.81551 13.8C2.91267 13.7136 3.03885 13.5877 3.22783 13.3987L3.25644 13.3701C3.52826 13.0982 3.70327 12.9232 3.8994 12.7794C4.30958 12.4788 4.78613 12.2815 5.28873 12.204C5.52905 12.1669 5.77657 12.1669 6.16104 12.167L9 12.167C10.1081 12.167 10.8952 12.1662 11.4991 12.0948C12.092 12.0247 12.4429 11.8926 12.7079 11.6752C12.8176 11.5851 12.9182 11.4846 13.0082 11.3748C13.2256 11.1099 13.3577 10.759 13.4278 10.1661C13.4992 9.56216 13.5 8.77507 13.5 7.66699C13.5 6.55892 13.4992 5.77182 13.4278 5.16788C13.3577 4.57497 13.2256 4.22408 13.0082 3.95914C12.9182 3.84943 12.8176 3.74884 12.7079 3.6588C12.4429 3.44138 12.092 3.30928 11.4991 3.2392C10.8952 3.16781 10.1081 3.16699 9 3.16699H7.33333C6.06212 3.16699 5.15901 3.16805 4.4739 3.26016Z\" fill=\"#076007\"></path>\r\n                                                <ellipse cx=\"5\" cy=\"7.66699\" rx=\"1\" ry=\"1\" fill=\"#076007\"></ellipse>\r\n                                                <ellipse cx=\"8\" cy=\"7.66699\" rx=\"1\" ry=\"1\" fill=\"#076007\"></ellipse>\r\n                                                <ellipse cx=\"11\" cy=\"7.66699\" rx=\"1\" ry=\"1\" fill=\"#076007\"></ellipse>\r\n                                                <ellipse cx=\"12.6667\" cy=\"3.33333\" rx=\"3.33333\" ry=\"3.33333\" fill=\"#FF4545\"></ellipse></svg>\r\n                                            ");
                            builder.AddMarkupContent(635, "<div class=\"primary-color\">Chat</div>\r\n                                            ");
                            builder.OpenElement(636, "div");
                            builder.AddAttribute(637, "class", "order-status_item__time gray-color fw-normal pseudo");
                            builder.AddContent(638, chat.Date.ToString("HH:mm dd.MM.yyyy"));
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.AddMarkupContent(639, "\r\n                                        ");
                            builder.OpenElement(640, "div");
                            builder.AddAttribute(641, "class", "order-status_content");
                            builder.OpenElement(642, "div");
                            builder.AddAttribute(643, "class", "order-status_content--box text-black fw-bold");
                            builder.OpenElement(644, "div");
                            builder.AddAttribute(645, "class", "limit");
                            builder.OpenElement(646, "span");
                            builder.AddAttribute(647, "class", "fw-normal red-color");
                            builder.AddContent(648, chat.FullName);
                            builder.AddContent(649, ":");
                            builder.CloseElement();
                            builder.AddContent(650, chat.Content);
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                    else
                    {
                        builder.OpenComponent<NoData>(651);
                        builder.CloseComponent();
                    }
                }
                builder.CloseElement();
                builder.CloseElement();
            }
            else if (tab_active == 3)
            {
                builder.OpenElement(652, "div");
                builder.AddAttribute(653, "class", "order-wrapper order-spacing mt-3 vstack gap-3");
                builder.OpenElement(654, "div");
                builder.AddAttribute(655, "class", "order-process p-3 bg-white");
                builder.OpenElement(656, "div");
                builder.AddAttribute(657, "class", "order-process_inner vstack gap-25px pseudo");
                if (status.Count == 0)
                {
                    builder.OpenComponent<NoData>(658);
                    builder.CloseComponent();
                }
                else
                {
                    foreach (var step in status)
                    {
                        if (step.Active && step.UpdateDate.HasValue)
                        {
                            builder.OpenElement(659, "div");
                            builder.AddAttribute(660, "class", "order-process_item hstack align-items-start gap-10px is-active pseudo");
                            builder.OpenElement(661, "div");
                            builder.AddAttribute(662, "class", "order-process_item__time dark-color text-center flex-shrink-0");
                            builder.AddContent(663, step.UpdateDate.Value.ToString("dd.MM.yyyy"));
                            builder.AddMarkupContent(664, "<br>");
                            builder.AddContent(665, step.UpdateDate.Value.ToString("HH:mm"));
                            builder.CloseElement();
                            builder.AddMarkupContent(666, "\r\n                                                ");
                            builder.AddMarkupContent(667, "<div class=\"order-process_item__check hstack align-items-center justify-content-center flex-shrink-0 rounded-circle\"><svg fill=\"none\" height=\"15\" viewBox=\"0 0 24 24\" width=\"15\" xmlns=\"http://www.w3.org/2000/svg\"><path clip-rule=\"evenodd\" d=\"m20.6136 5.64877c.4199.36742.458 1.00751.0845 1.42204l-10.5139 11.66979c-.37544.4167-1.02006.4432-1.42843.0588l-6.08403-5.7276c-.37942-.3572-.41574-.9524-.09021-1.3593.3592-.449 1.02811-.5108 1.4556-.1263l4.72039 4.2459c.41022.369 1.04179.336 1.41138-.0737l9.0435-10.02691c.3659-.40576.99-.44254 1.4012-.08272z\" fill=\"white\" fill-rule=\"evenodd\"></path></svg></div>\r\n                                                ");
                            builder.OpenElement(668, "div");
                            builder.AddAttribute(669, "class", "order-process_item__content heading-4 fw-normal dark-color");
                            builder.OpenElement(670, "div");
                            builder.AddAttribute(671, "class", "fw-bold transition-default");
                            builder.AddContent(672, step.Title);
                            builder.CloseElement();
                            builder.AddMarkupContent(673, "\r\n                                                    ");
                            builder.AddContent(674, step.Note);
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                        else
                        {
                            builder.AddMarkupContent(675, "<div class=\"order-process_item hstack align-items-start gap-10px pseudo\"><div class=\"order-process_item__time dark-color text-center flex-shrink-0\">\r\n                                                    00.00.0000<br>00:00\r\n                                                </div>\r\n                                                <div class=\"order-process_item__check hstack align-items-center justify-content-center flex-shrink-0 rounded-circle\"></div>\r\n                                                <div class=\"order-process_item__content heading-4 fw-normal dark-color\"><div class=\"fw-bold transition-default\">\r\n                                                        Chưa cập nhật\r\n                                                    </div>\r\n                                                    Chưa có thông tin trạng thái\r\n                                                </div></div>");
                        }
                    }
                }
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(676, "\r\n\r\n    ");
            builder.OpenElement(677, "div");
            builder.AddAttribute(678, "class", "section-footer position-fixed bottom-0 start-0 end-0 zi-10 bg-white w-100 p-3 pb-0");
            builder.AddMarkupContent(679, "<div class=\"section-footer_collapse position-absolute start-50 translate-middle-x\"><button type=\"button\" data-bs-target=\"#card-footer_detail\" data-bs-toggle=\"collapse\" class=\"section-footer_collapse__button pseudo button-reset\"></button></div>\r\n        ");
            builder.OpenElement(680, "div");
            builder.AddAttribute(681, "class", "collapse " + (order_info.TotalOrder - order_info.PaidOrder > 0m || order_info.OrderType == OrderEnum.DHH && order_info.Status == 3 ? "show" : ""));
            builder.AddAttribute(682, "id", "card-footer_detail");
            builder.OpenElement(683, "div");
            builder.AddAttribute(684, "class", "card-footer_total");
            builder.OpenElement(685, "div");
            builder.AddAttribute(686, "class", "hstack align-items-start justify-content-between gap-3");
            builder.AddMarkupContent(687, "<div class=\"heading-4 fw-normal dark-color\">\r\n                        Cần thanh toán\r\n                    </div>\r\n                    ");
            builder.OpenElement(688, "div");
            builder.AddAttribute(689, "class", "vstack align-items-end text-end");
            builder.OpenElement(690, "div");
            builder.AddAttribute(691, "class", "heading-3 primary-color");
            builder.AddContent(692, string.Format(viCulture, "{0:#,##0(VNĐ)}", Math.Round(Math.Abs(order_info.TotalOrder - order_info.PaidOrder), 2)));
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(693, "\r\n            ");
            builder.OpenElement(694, "div");
            builder.AddAttribute(695, "class", "card-footer_buttons hstack gap-2 w-100 pb-3");
            if (order_info.TotalOrder - order_info.PaidOrder > 0m
                && (order_info.OrderType == OrderEnum.DHH && order_info.Status != 15 || order_info.OrderType == OrderEnum.VCH && order_info.Status != 7))
            {
                builder.OpenElement(696, "button");
                builder.AddAttribute(697, "type", "button");
                builder.AddAttribute(698, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await Payment(order_info.ID, order_info.VMTID)));
                builder.AddAttribute(699, "class", "button-theme button-gradient_green flex-fill w-50");
                builder.AddMarkupContent(700, "\r\n                        Thanh toán\r\n                    ");
                builder.CloseElement();
            }
            else
            {
                builder.AddMarkupContent(701, "<button type=\"button\" class=\"button-theme button-background_gray flex-fill w-50\">\r\n                        Thanh toán\r\n                    </button>");
            }
            if (order_info.OrderType == OrderEnum.DHH && order_info.Status == 3)
            {
                builder.OpenElement(702, "button");
                builder.AddAttribute(703, "type", "button");
                builder.AddAttribute(704, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await ActionConfirmOrder(order_info.ID, order_info.VMTID, OrderDHHStatusEnum.ChoDatHang)));
                builder.AddAttribute(705, "data-bs-target", "#modal-cancel");
                builder.AddAttribute(706, "data-bs-toggle", "modal");
                builder.AddAttribute(707, "class", "button-theme button-outline_green flex-fill w-50");
                builder.AddMarkupContent(708, "\r\n                        Xác nhận\r\n                    ");
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(709, "\r\n\r\n\r\n");
            builder.OpenElement(710, "div");
            builder.AddAttribute(711, "class", "modal modal-bottom fade modal-notification");
            builder.AddAttribute(712, "id", "modal-cancel");
            builder.AddAttribute(713, "data-bs-backdrop", "static");
            builder.AddAttribute(714, "data-bs-keyboard", "false");
            builder.OpenElement(715, "div");
            builder.AddAttribute(716, "class", "modal-dialog modal-dialog-centered");
            builder.OpenElement(717, "div");
            builder.AddAttribute(718, "class", "modal-content border-0");
            builder.OpenElement(719, "div");
            builder.AddAttribute(720, "class", "modal-body bg-white");
            builder.OpenElement(721, "div");
            builder.AddAttribute(722, "class", "vstack align-items-center justify-content-center gap-15px");
            builder.AddMarkupContent(723, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"58\" height=\"58\" viewBox=\"0 0 58 58\" fill=\"none\"><path opacity=\"0.4\" d=\"M28.9999 53.1663C42.3468 53.1663 53.1666 42.3466 53.1666 28.9997C53.1666 15.6528 42.3468 4.83301 28.9999 4.83301C15.653 4.83301 4.83325 15.6528 4.83325 28.9997C4.83325 42.3466 15.653 53.1663 28.9999 53.1663Z\" fill=\"#E9750E\"></path>\r\n                        <path d=\"M29 33.2288C29.9908 33.2288 30.8125 32.4072 30.8125 31.4163V19.333C30.8125 18.3422 29.9908 17.5205 29 17.5205C28.0092 17.5205 27.1875 18.3422 27.1875 19.333V31.4163C27.1875 32.4072 28.0092 33.2288 29 33.2288Z\" fill=\"#E9750E\"></path>\r\n                        <path d=\"M31.2233 37.748C31.1024 37.458 30.9333 37.1921 30.7158 36.9505C30.4741 36.733 30.2083 36.5638 29.9183 36.443C29.3383 36.2013 28.6616 36.2013 28.0816 36.443C27.7916 36.5638 27.5258 36.733 27.2841 36.9505C27.0666 37.1921 26.8974 37.458 26.7766 37.748C26.6558 38.038 26.5833 38.3521 26.5833 38.6663C26.5833 38.9805 26.6558 39.2946 26.7766 39.5846C26.8974 39.8988 27.0666 40.1405 27.2841 40.3821C27.5258 40.5996 27.7916 40.7688 28.0816 40.8896C28.3716 41.0105 28.6858 41.083 28.9999 41.083C29.3141 41.083 29.6283 41.0105 29.9183 40.8896C30.2083 40.7688 30.4741 40.5996 30.7158 40.3821C30.9333 40.1405 31.1024 39.8988 31.2233 39.5846C31.3441 39.2946 31.4166 38.9805 31.4166 38.6663C31.4166 38.3521 31.3441 38.038 31.2233 37.748Z\" fill=\"#E9750E\"></path></svg>\r\n                    ");
            builder.OpenElement(724, "div");
            builder.AddAttribute(725, "class", "heading-3 text-black text-center");
            builder.AddContent(726, Content);
            builder.AddMarkupContent(727, "?\r\n                    ");
            builder.CloseElement();
            builder.AddMarkupContent(728, "\r\n                    ");
            builder.OpenElement(729, "div");
            builder.AddAttribute(730, "class", "text-center hstack gap-2 w-100");
            builder.OpenElement(731, "button");
            builder.AddAttribute(732, "type", "button");
            builder.AddAttribute(733, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await ConfirmOrder()));
            builder.AddAttribute(734, "data-bs-dismiss", "modal");
            builder.AddAttribute(735, "class", "button-theme button-gradient_green flex-fill w-50");
            builder.AddMarkupContent(736, "\r\n                            Xác nhận\r\n                        ");
            builder.CloseElement();
            builder.AddMarkupContent(737, "\r\n                        ");
            builder.AddMarkupContent(738, "<button data-bs-dismiss=\"modal\" type=\"button\" class=\"button-theme button-outline_green flex-fill w-50\">\r\n                            Đóng\r\n                        </button>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(739, "\r\n\r\n");
            builder.OpenElement(740, "div");
            builder.AddAttribute(741, "class", "modal modal-bottom fade modal-theme");
            builder.AddAttribute(742, "id", "modal-report");
            builder.AddAttribute(743, "data-bs-backdrop", "static");
            builder.AddAttribute(744, "data-bs-keyboard", "false");
            builder.OpenElement(745, "div");
            builder.AddAttribute(746, "class", "modal-dialog modal-dialog-scrollable modal-dialog-centered");
            builder.OpenElement(747, "div");
            builder.AddAttribute(748, "class", "modal-content modal-theme_inner border-0");
            builder.AddMarkupContent(749, "<div class=\"modal-header pb-0 border-bottom-0 vstack\"><div class=\"modal-theme_header hstack w-100 gap-2 align-items-center primary-color heading-3\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"24\" viewBox=\"0 0 25 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.94995 1.25C7.36416 1.25 7.69995 1.58579 7.69995 2V22C7.69995 22.4142 7.36416 22.75 6.94995 22.75C6.53574 22.75 6.19995 22.4142 6.19995 22V2C6.19995 1.58579 6.53574 1.25 6.94995 1.25Z\" fill=\"#178317\"></path>\r\n                        <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.76154 3.7027C6.92584 3.32247 7.36728 3.14742 7.74751 3.31171L15.8453 6.81076C17.5799 7.54721 18.7632 8.67932 18.7998 10.106C18.8361 11.5229 17.725 12.7248 16.094 13.5667L16.0822 13.5727L16.0822 13.5726L7.78219 17.6726C7.41081 17.8561 6.96104 17.7037 6.77759 17.3324C6.59414 16.961 6.74648 16.5112 7.11785 16.3278L15.4118 12.2308C16.8762 11.4735 17.3139 10.6768 17.3003 10.1444C17.2869 9.62171 16.8212 8.8542 15.2571 8.19063L15.2525 8.18868L15.2525 8.18867L7.15253 4.68867C6.7723 4.52437 6.59724 4.08294 6.76154 3.7027Z\" fill=\"#178317\"></path></svg>\r\n                    Khiếu nại\r\n                </div>\r\n                <div class=\"heading-4 text-black fw-normal text-start w-100\">\r\n                    Chọn sản phẩm khiếu nại\r\n                </div></div>\r\n            ");
            builder.OpenElement(750, "div");
            builder.AddAttribute(751, "class", "modal-body bg-transparent vstack gap-15px");
            builder.AddAttribute(752, "style", "height:440px;");
            builder.OpenElement(753, "div");
            builder.AddAttribute(754, "class", "modal-theme_body flex-fill w-100 vstack gap-10px");
            builder.OpenElement(755, "div");
            builder.AddAttribute(756, "class", "vstack gap-15px");
            var feedbackCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            feedbackCulture.NumberFormat.NumberDecimalSeparator = ".";
            foreach (var item in prs)
            {
                builder.OpenElement(757, "div");
                builder.AddAttribute(758, "class", "product-choose p-3 bg-white align-items-start hstack gap-2");
                builder.OpenElement(759, "div");
                builder.AddAttribute(760, "class", "product-choose_checkbox position-relative overflow-hidden");
                builder.OpenElement(761, "input");
                builder.AddAttribute(762, "type", "checkbox");
                builder.AddAttribute(763, "class", "product-choose_checkbox__input position-absolute visually-hidden");
                builder.AddAttribute(764, "id", "feedback-" + item.ID.ToString());
                builder.AddAttribute(765, "value", BindConverter.FormatValue(item.Feedback));
                builder.AddAttribute(766, "onchange", EventCallback.Factory.CreateBinder(this, value => item.Feedback = value, item.Feedback));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.AddMarkupContent(767, "\r\n                                        ");
                builder.OpenElement(768, "label");
                builder.AddAttribute(769, "for", "feedback-" + item.ID.ToString());
                builder.AddAttribute(770, "class", "product-choose_checkbox__label hstack gap-1 pseudo");
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(771, "\r\n                                    ");
                builder.OpenElement(772, "div");
                builder.AddAttribute(773, "class", "product-choose_content flex-fill");
                builder.OpenElement(774, "div");
                builder.AddAttribute(775, "class", "vstack gap-10px");
                builder.OpenElement(776, "div");
                builder.AddAttribute(777, "class", "hstack align-items-start gap-10px");
                builder.OpenElement(778, "div");
                builder.AddAttribute(779, "class", "product-choose_image");
                builder.OpenElement(780, "img");
                builder.AddAttribute(781, "src", !string.IsNullOrEmpty(item.Photo) ? item.Photo : "https://logistics.example/images/no-image.jpg");
                builder.AddAttribute(782, "width", "50");
                builder.AddAttribute(783, "height", "50");
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(784, "\r\n                                                ");
                builder.OpenElement(785, "div");
                builder.AddAttribute(786, "class", "product-choose_info vstack gap-15px");
                builder.OpenElement(787, "div");
                builder.AddAttribute(788, "class", "product-choose_title heading-4 fw-normal blue-color");
                builder.AddContent(789, item.Name);
                builder.CloseElement();
                builder.AddMarkupContent(790, "\r\n                                                    ");
                builder.OpenElement(791, "div");
                builder.AddAttribute(792, "class", "hstack align-items-center justify-content-between gap-10px");
                builder.OpenElement(793, "div");
                builder.AddAttribute(794, "class", "hstack gap-2 align-items-center justify-content-start");
                builder.AddMarkupContent(795, "<button type=\"button\" class=\"button-reset product-choose_quantity__button flex-fill disabled\" disabled><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\"><rect width=\"16\" height=\"16\" rx=\"8\" fill=\"#1A8917\"></rect>\r\n                                                                    <path d=\"M4 8L11.6667 8\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\"></path></svg></button>\r\n                                                            ");
                builder.OpenElement(796, "input");
                builder.AddAttribute(797, "type", "text");
                builder.AddAttribute(798, "value", item.Quantity);
                builder.AddAttribute(799, "disabled");
                builder.AddAttribute(800, "class", "product-choose_quantity__input");
                builder.CloseElement();
                builder.AddMarkupContent(801, "\r\n                                                            ");
                builder.AddMarkupContent(802, "<button type=\"button\" class=\"button-reset product-choose_quantity__button flex-fill\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\"><rect width=\"16\" height=\"16\" rx=\"8\" fill=\"#1A8917\"></rect>\r\n                                                                    <path d=\"M4 8L11.6667 8\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\"></path>\r\n                                                                    <path d=\"M8 4L8 11.6667\" stroke=\"white\" stroke-width=\"2\" stroke-linecap=\"round\"></path></svg></button>");
                builder.CloseElement();
                builder.AddMarkupContent(803, "\r\n                                                        ");
                builder.OpenElement(804, "div");
                builder.AddAttribute(805, "class", "vstack align-items-end text-end");
                builder.OpenElement(806, "div");
                builder.AddAttribute(807, "class", "heading-4 fw-bold");
                builder.AddContent(808, string.Format(viCulture, "{0:#,##0đ}", Math.Round(decimal.Parse(item.Price, feedbackCulture) * order_info.ExchangeRate, 2)));
                builder.CloseElement();
                builder.AddMarkupContent(809, "\r\n                                                            ");
                builder.OpenElement(810, "div");
                builder.AddAttribute(811, "class", "dark-color");
                builder.AddContent(812, item.Price);
                builder.AddMarkupContent(813, "¥\r\n                                                            ");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(814, "\r\n                                            ");
                builder.OpenElement(815, "div");
                builder.AddAttribute(816, "class", "product-choose_input vstack gap-2");
                builder.AddMarkupContent(817, "<div class=\"heading-4 black-50-color\">\r\n                                                    Mô tả chi tiết vấn đề\r\n                                                </div>\r\n                                                ");
                builder.OpenElement(818, "input");
                builder.AddAttribute(819, "class", "form-control");
                builder.AddAttribute(820, "disabled", !item.Feedback);
                builder.AddAttribute(821, "placeholder", "Nhập nội dung");
                builder.AddAttribute(822, "value", BindConverter.FormatValue(item.Note));
                builder.AddAttribute(823, "onchange", EventCallback.Factory.CreateBinder(this, value => item.Note = value, item.Note));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(824, "\r\n            ");
            builder.OpenElement(825, "div");
            builder.AddAttribute(826, "class", "modal-footer border-top-0");
            builder.OpenElement(827, "div");
            builder.AddAttribute(828, "class", "modal-theme_footer m-0 w-100");
            builder.OpenElement(829, "div");
            builder.AddAttribute(830, "class", "text-center hstack gap-2 w-100");
            builder.OpenElement(831, "button");
            builder.AddAttribute(832, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await SendFeedBack()));
            builder.AddAttribute(833, "type", "button");
            builder.AddAttribute(834, "data-bs-dismiss", "modal");
            builder.AddAttribute(835, "class", "button-theme button-gradient_green flex-fill w-50");
            builder.AddMarkupContent(836, "\r\n                            Gửi khiếu nại\r\n                        ");
            builder.CloseElement();
            builder.AddMarkupContent(837, "\r\n                        ");
            builder.AddMarkupContent(838, "<button data-bs-dismiss=\"modal\" type=\"button\" class=\"button-theme button-outline_green flex-fill w-50\">\r\n                            Đóng\r\n                        </button>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(839, "\r\n");
            builder.OpenComponent<PopupNotification>(840);
            builder.AddComponentParameter(841, "Content", Content);
            builder.CloseComponent();
            builder.AddMarkupContent(842, "\r\n");
            builder.OpenComponent<GartaFen.Shared.Component.Payment>(843);
            builder.AddComponentReferenceCapture(844, value => PaymentPopup = (GartaFen.Shared.Component.Payment)value);
            builder.CloseComponent();
        }
    }
}

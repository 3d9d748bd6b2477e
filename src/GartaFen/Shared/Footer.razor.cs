/*
 * Renders a fixed bottom navigation bar, a floating order-creation panel and an overlay, building
 * the markup directly with RenderTreeBuilder. The bottom bar has two layouts, chosen by
 * SessionApp.aclog.GiaLai on every render. One has four links highlighted through the
 * screen_active parameter plus a central button. The other has four links that are all styled
 * active. The floating panel and overlay are identical in both layouts. After the first render the
 * component imports two script modules in order and calls handleExtendFooter from the first, so
 * that setup runs once per component instance and only once the footer elements exist in the
 * browser DOM.
 */
using System;
using System.Threading.Tasks;
using GartaFen.Data.Model;
using Microsoft.JSInterop;

namespace GartaFen.Shared;

/// <summary>
/// The render tree is written out by hand in BuildRenderTree, so when editing, every element,
/// attribute and sequence number below has to be kept consistent with its neighbours.
/// </summary>
public class Footer:Microsoft.AspNetCore.Components.ComponentBase
{
    /// <summary>
    /// Builds the whole footer on every render. Each OpenElement must be balanced by a CloseElement
    /// in the same nesting order. Sequence numbers must stay fixed constants that rise through the
    /// method, because the renderer diffs successive trees by them. Reused or computed numbers
    /// would match the wrong elements between renders.
    /// </summary>
    protected override void
        BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // Root element of the component. It is closed by the last CloseElement in the method,
        // after the floating panel and the overlay have been added inside it.
        __builder.OpenElement(0, "footer");
        // The fixed footer id gives the DOM a stable hook. The root's position-fixed, bottom-0,
        // start-0 and end-0 classes pin it across the bottom of the viewport.
        __builder.AddAttribute(1, "id", "footer");
        __builder.AddAttribute(2, "class", "footer position-fixed bottom-0 start-0 end-0 zi-10 bg-white w-100");
        // The three nested divs opened here (actions wrapper, container, hstack row) are closed
        // together by the three CloseElement calls that follow the if/else.
        __builder.OpenElement(3, "div");
        __builder.AddAttribute(4, "class", "footer-actions position-relative zi-1");
        __builder.OpenElement(5, "div");
        __builder.AddAttribute(6, "class", "container");
        __builder.OpenElement(7, "div");
        __builder.AddAttribute(8, "class", "gap-2 hstack");
        // GiaLai is read twice per render, here and for the branch below. The row gets a fixed
        // 75px height only in the non-GiaLai layout; in the GiaLai layout the style attribute sets
        // no height.
        __builder.AddAttribute(9, "style", (SessionApp.aclog.GiaLai ? "" : "height: 75px;"));

        // The two branches use disjoint sequence ranges, 10–41 here and 42–72 in the else. When
        // GiaLai changes between renders, the renderer therefore sees different elements rather
        // than patching one layout's links into the other's.
        if (SessionApp.aclog.GiaLai)
        {
            __builder.OpenElement(10, "div");
            // Every item div uses flex-fill, so items share the row width equally. That is five
            // items in this layout, counting the centre button, and four in the other.
            __builder.AddAttribute(11, "class", "footer-item flex-fill");
            __builder.OpenElement(12, "a");
            __builder.AddAttribute(13, "href", "/trang-chu");
            // Only the item whose index equals screen_active gets is-active: 0 home, 1 orders, 2
            // the link labelled Zalo OA, 3 expand. With screen_active = 1 this link's class ends
            // in a bare trailing space while the orders link ends in is-active. Any value outside
            // 0–3 highlights no item.
            __builder.AddAttribute(14, "class",
                "footer-item_link align-items-center justify-content-center vstack gap-1 " +
                (screen_active == 0 ? "is-active" : ""));
            // Icons are inserted as raw markup content, so the renderer treats each SVG as one
            // opaque block and never diffs inside it.
            __builder.AddMarkupContent(15,
                "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"25\" viewBox=\"0 0 24 25\" fill=\"none\"><path d=\"M12.7 17.38H13.4C14.55 17.38 15.49 16.44 15.49 15.29V14.59H12.7V17.38Z\"></path>\r\n                                <path d=\"M8.51001 15.29C8.51001 16.44 9.45001 17.38 10.6 17.38H11.3V14.59H8.51001V15.29Z\"></path>\r\n                                <path d=\"M8.51001 12.5V13.2H11.3V10.41H10.6C9.45001 10.41 8.51001 11.35 8.51001 12.5Z\"></path>\r\n                                <path d=\"M20.03 7.32006L14.28 3.29006C12.71 2.19006 10.31 2.25006 8.8 3.42006L3.79 7.33006C2.78 8.11006 2 9.71006 2 10.9701V17.8701C2 20.4201 4.07 22.5001 6.61 22.5001H17.38C19.92 22.5001 21.99 20.4301 21.99 17.8801V11.1001C22 9.75006 21.13 8.09006 20.03 7.32006ZM16.88 15.2901C16.88 17.2101 15.31 18.7801 13.39 18.7801H10.6C8.68 18.7801 7.11 17.2201 7.11 15.2901V12.5001C7.11 10.5801 8.68 9.01006 10.6 9.01006H13.39C15.31 9.01006 16.88 10.5701 16.88 12.5001V15.2901Z\"></path>\r\n                                <path d=\"M13.4 10.41H12.7V13.2H15.49V12.5C15.49 11.35 14.55 10.41 13.4 10.41Z\"></path></svg>\r\n                            ");
            __builder.AddMarkupContent(16, "<span>Trang chủ</span>");
            // Closes the anchor, then its item div. Every item in both branches follows this
            // pattern of open div, open a, close, close.
            __builder.CloseElement();
            __builder.CloseElement();
            // Whitespace-only text nodes sit between the items; they carry no content and only
            // keep the spacing of the source markup.
            __builder.AddMarkupContent(17, "\r\n                    ");
            __builder.OpenElement(18, "div");
            __builder.AddAttribute(19, "class", "footer-item flex-fill");
            __builder.OpenElement(20, "a");
            // Orders list route. It appears only in this layout, since the other layout has no
            // orders link.
            __builder.AddAttribute(21, "href", "/danh-sach-don-hang");
            __builder.AddAttribute(22, "class",
                "footer-item_link align-items-center justify-content-center vstack gap-1 " +
                (screen_active == 1 ? "is-active" : ""));
            __builder.AddMarkupContent(23,
                "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"25\" height=\"25\" viewBox=\"0 0 25 25\" fill=\"none\"><path d=\"M20.71 8.31994L13.01 12.7799C12.7 12.9599 12.31 12.9599 11.99 12.7799L4.28997 8.31994C3.73997 7.99994 3.59997 7.24994 4.01997 6.77994C4.30997 6.44994 4.63997 6.17994 4.98997 5.98994L10.41 2.98994C11.57 2.33994 13.45 2.33994 14.61 2.98994L20.03 5.98994C20.38 6.17994 20.71 6.45994 21 6.77994C21.4 7.24994 21.26 7.99994 20.71 8.31994Z\"></path>\r\n                                <path d=\"M11.93 14.64V21.46C11.93 22.22 11.16 22.72 10.48 22.39C8.41998 21.38 4.94998 19.49 4.94998 19.49C3.72998 18.8 2.72998 17.06 2.72998 15.63V10.47C2.72998 9.68 3.55998 9.18 4.23998 9.57L11.43 13.74C11.73 13.93 11.93 14.27 11.93 14.64Z\"></path>\r\n                                <path d=\"M13.0701 14.64V21.46C13.0701 22.22 13.8401 22.72 14.5201 22.39C16.5801 21.38 20.0501 19.49 20.0501 19.49C21.2701 18.8 22.2701 17.06 22.2701 15.63V10.47C22.2701 9.68 21.4401 9.18 20.7601 9.57L13.5701 13.74C13.2701 13.93 13.0701 14.27 13.0701 14.64Z\"></path></svg>\r\n                            ");
            __builder.AddMarkupContent(24, "<span>Đơn hàng</span>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(25, "\r\n                    ");
            // The centre item is a button, not a link, and takes no part in the screen_active
            // highlight. It has the id footer-extend and no Blazor event handler attached in this
            // component, so any click behaviour has to come from script that finds it by that id.
            __builder.AddMarkupContent(26,
                "<div class=\"footer-item flex-fill footer-item_highlight translate-middle-y\"><button type=\"button\" id=\"footer-extend\" class=\"footer-item_link align-items-center justify-content-center vstack gap-1\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"72\" height=\"73\" viewBox=\"0 0 72 73\" fill=\"none\"><path d=\"M36 6.5C19.47 6.5 6 19.97 6 36.5C6 53.03 19.47 66.5 36 66.5C52.53 66.5 66 53.03 66 36.5C66 19.97 52.53 6.5 36 6.5ZM48 38.75H38.25V48.5C38.25 49.73 37.23 50.75 36 50.75C34.77 50.75 33.75 49.73 33.75 48.5V38.75H24C22.77 38.75 21.75 37.73 21.75 36.5C21.75 35.27 22.77 34.25 24 34.25H33.75V24.5C33.75 23.27 34.77 22.25 36 22.25C37.23 22.25 38.25 23.27 38.25 24.5V34.25H48C49.23 34.25 50.25 35.27 50.25 36.5C50.25 37.73 49.23 38.75 48 38.75Z\" fill=\"url(#paint0_linear_2675_1531)\"></path>\r\n                                <defs><linearGradient id=\"paint0_linear_2675_1531\" x1=\"36.71\" y1=\"109.499\" x2=\"55.6933\" y2=\"43.3504\" gradientUnits=\"userSpaceOnUse\"><stop stop-color=\"#178317\"></stop>\r\n                                        <stop offset=\"0.924979\" stop-color=\"#1AB616\"></stop></linearGradient></defs></svg></button></div>\r\n                    ");
            __builder.OpenElement(27, "div");
            __builder.AddAttribute(28, "class", "footer-item flex-fill");
            __builder.OpenElement(29, "a");
            // This is the only item in the bar that points to an absolute address outside the app,
            // so following it leaves the app's own routing rather than switching pages inside it.
            __builder.AddAttribute(30, "href", "Http://zalo.me/0000000000000000000");
            __builder.AddAttribute(31, "class",
                "footer-item_link align-items-center justify-content-center vstack gap-1 " +
                (screen_active == 2 ? "is-active" : ""));
            __builder.AddMarkupContent(32,
                "<svg xmlns=\"http://www.w3.org/2000/svg\" x=\"0px\" y=\"0px\" width=\"48\" height=\"48\" viewBox=\"0 0 48 48\"><path fill=\"#2962ff\" d=\"M15,36V6.827l-1.211-0.811C8.64,8.083,5,13.112,5,19v10c0,7.732,6.268,14,14,14h10\tc4.722,0,8.883-2.348,11.417-5.931V36H15z\"></path>\r\n                                <path fill=\"#eee\" d=\"M29,5H19c-1.845,0-3.601,0.366-5.214,1.014C10.453,9.25,8,14.528,8,19\tc0,6.771,0.936,10.735,3.712,14.607c0.216,0.301,0.357,0.653,0.376,1.022c0.043,0.835-0.129,2.365-1.634,3.742\tc-0.162,0.148-0.059,0.419,0.16,0.428c0.942,0.041,2.843-0.014,4.797-0.877c0.557-0.246,1.191-0.203,1.729,0.083\tC20.453,39.764,24.333,40,28,40c4.676,0,9.339-1.04,12.417-2.916C42.038,34.799,43,32.014,43,29V19C43,11.268,36.732,5,29,5z\"></path>\r\n                                <path fill=\"#2962ff\" d=\"M36.75,27C34.683,27,33,25.317,33,23.25s1.683-3.75,3.75-3.75s3.75,1.683,3.75,3.75\tS38.817,27,36.75,27z M36.75,21c-1.24,0-2.25,1.01-2.25,2.25s1.01,2.25,2.25,2.25S39,24.49,39,23.25S37.99,21,36.75,21z\"></path>\r\n                                <path fill=\"#2962ff\" d=\"M31.5,27h-1c-0.276,0-0.5-0.224-0.5-0.5V18h1.5V27z\"></path>\r\n                                <path fill=\"#2962ff\" d=\"M27,19.75v0.519c-0.629-0.476-1.403-0.769-2.25-0.769c-2.067,0-3.75,1.683-3.75,3.75\tS22.683,27,24.75,27c0.847,0,1.621-0.293,2.25-0.769V26.5c0,0.276,0.224,0.5,0.5,0.5h1v-7.25H27z M24.75,25.5\tc-1.24,0-2.25-1.01-2.25-2.25S23.51,21,24.75,21S27,22.01,27,23.25S25.99,25.5,24.75,25.5z\"></path>\r\n                                <path fill=\"#2962ff\" d=\"M21.25,18h-8v1.5h5.321L13,26h0.026c-0.163,0.211-0.276,0.463-0.276,0.75V27h7.5\tc0.276,0,0.5-0.224,0.5-0.5v-1h-5.321L21,19h-0.026c0.163-0.211,0.276-0.463,0.276-0.75V18z\"></path></svg>\r\n                            ");
            __builder.AddMarkupContent(33, "<span>Zalo OA</span>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(34, "\r\n                    ");
            __builder.OpenElement(35, "div");
            __builder.AddAttribute(36, "class", "footer-item flex-fill");
            __builder.OpenElement(37, "a");
            // The expand route is linked from both layouts. In this one it is highlighted only
            // when screen_active is 3.
            __builder.AddAttribute(38, "href", "/mo-rong");
            __builder.AddAttribute(39, "class",
                "footer-item_link align-items-center justify-content-center vstack gap-1 " +
                (screen_active == 3 ? "is-active" : ""));
            __builder.AddMarkupContent(40,
                "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"25\" viewBox=\"0 0 24 25\" fill=\"none\"><path opacity=\"0.97\" d=\"M16.19 2.5H7.81C4.17 2.5 2 4.67 2 8.31V16.68C2 20.33 4.17 22.5 7.81 22.5H16.18C19.82 22.5 21.99 20.33 21.99 16.69V8.31C22 4.67 19.83 2.5 16.19 2.5ZM8.31 16.81C7.59 16.81 7 16.22 7 15.5C7 14.78 7.59 14.19 8.31 14.19C9.03 14.19 9.62 14.78 9.62 15.5C9.62 16.22 9.03 16.81 8.31 16.81ZM12 10.81C11.28 10.81 10.69 10.22 10.69 9.5C10.69 8.78 11.28 8.19 12 8.19C12.72 8.19 13.31 8.78 13.31 9.5C13.31 10.22 12.72 10.81 12 10.81ZM15.69 16.81C14.97 16.81 14.38 16.22 14.38 15.5C14.38 14.78 14.97 14.19 15.69 14.19C16.41 14.19 17 14.78 17 15.5C17 16.22 16.41 16.81 15.69 16.81Z\"></path></svg>\r\n                            ");
            __builder.AddMarkupContent(41, "<span>Mở rộng</span>");
            __builder.CloseElement();
            __builder.CloseElement();
        }
        else
        {
            // In this layout screen_active is not read. All four links get is-active
            // unconditionally, so the highlight does not change with the current page.
            __builder.OpenElement(42, "div");
            __builder.AddAttribute(43, "class", "footer-item flex-fill");
            __builder.OpenElement(44, "a");
            __builder.AddAttribute(45, "href", "/trang-chu");
            __builder.AddAttribute(46, "class", "footer-item_link align-items-center justify-content-center vstack gap-1 is-active");
            __builder.AddMarkupContent(47, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"25\" viewBox=\"0 0 24 25\" fill=\"none\"><path d=\"M12.7 17.38H13.4C14.55 17.38 15.49 16.44 15.49 15.29V14.59H12.7V17.38Z\"></path>\r\n                                <path d=\"M8.51001 15.29C8.51001 16.44 9.45001 17.38 10.6 17.38H11.3V14.59H8.51001V15.29Z\"></path>\r\n                                <path d=\"M8.51001 12.5V13.2H11.3V10.41H10.6C9.45001 10.41 8.51001 11.35 8.51001 12.5Z\"></path>\r\n                                <path d=\"M20.03 7.32006L14.28 3.29006C12.71 2.19006 10.31 2.25006 8.8 3.42006L3.79 7.33006C2.78 8.11006 2 9.71006 2 10.9701V17.8701C2 20.4201 4.07 22.5001 6.61 22.5001H17.38C19.92 22.5001 21.99 20.4301 21.99 17.8801V11.1001C22 9.75006 21.13 8.09006 20.03 7.32006ZM16.88 15.2901C16.88 17.2101 15.31 18.7801 13.39 18.7801H10.6C8.68 18.7801 7.11 17.2201 7.11 15.2901V12.5001C7.11 10.5801 8.68 9.01006 10.6 9.01006H13.39C15.31 9.01006 16.88 10.5701 16.88 12.5001V15.2901Z\"></path>\r\n                                <path d=\"M13.4 10.41H12.7V13.2H15.49V12.5C15.49 11.35 14.55 10.41 13.4 10.41Z\"></path></svg>\r\n                            ");
            __builder.AddMarkupContent(48, "<span>Trang chủ</span>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(49, "\r\n                    ");
            __builder.OpenElement(50, "div");
            __builder.AddAttribute(51, "class", "footer-item flex-fill");
            __builder.OpenElement(52, "a");
            // Both lookup links use the /tra-cuu route and differ only in the trailing segment, 3
            // here and 5 below. That segment is all the target page receives to tell them apart.
            __builder.AddAttribute(53, "href", "/tra-cuu/3");
            __builder.AddAttribute(54, "class", "footer-item_link align-items-center justify-content-center vstack gap-1 is-active");
            __builder.AddMarkupContent(55, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M14 2.92V11.23C14 12.25 13.17 13.08 12.15 13.08H3C2.45 13.08 2 12.63 2 12.08V5.69C2 3.65 3.65 2 5.69 2H13.07C13.59 2 14 2.41 14 2.92Z\" fill=\"#444444\"></path>\r\n                                <path d=\"M21.5 15.5C21.78 15.5 22 15.72 22 16V17C22 18.66 20.66 20 19 20C19 18.35 17.65 17 16 17C14.35 17 13 18.35 13 20H11C11 18.35 9.65 17 8 17C6.35 17 5 18.35 5 20C3.34 20 2 18.66 2 17V15C2 14.45 2.45 14 3 14H12.5C13.88 14 15 12.88 15 11.5V6C15 5.45 15.45 5 16 5H16.84C17.56 5 18.22 5.39 18.58 6.01L19.22 7.13C19.31 7.29 19.19 7.5 19 7.5C17.62 7.5 16.5 8.62 16.5 10V13C16.5 14.38 17.62 15.5 19 15.5H21.5Z\" fill=\"#444444\"></path>\r\n                                <path d=\"M8 22C9.10457 22 10 21.1046 10 20C10 18.8954 9.10457 18 8 18C6.89543 18 6 18.8954 6 20C6 21.1046 6.89543 22 8 22Z\" fill=\"#444444\"></path>\r\n                                <path d=\"M16 22C17.1046 22 18 21.1046 18 20C18 18.8954 17.1046 18 16 18C14.8954 18 14 18.8954 14 20C14 21.1046 14.8954 22 16 22Z\" fill=\"#444444\"></path>\r\n                                <path d=\"M22 12.53V14H19C18.45 14 18 13.55 18 13V10C18 9.45 18.45 9 19 9H20.29L21.74 11.54C21.91 11.84 22 12.18 22 12.53Z\" fill=\"#444444\"></path></svg>\r\n                            ");
            __builder.AddMarkupContent(56, "<span>Tra cứu</span>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(57, "\r\n                    ");
            __builder.OpenElement(58, "div");
            __builder.AddAttribute(59, "class", "footer-item flex-fill");
            __builder.OpenElement(60, "a");
            __builder.AddAttribute(61, "href", "/tra-cuu/5");
            __builder.AddAttribute(62, "class", "footer-item_link align-items-center justify-content-center vstack gap-1 is-active");
            __builder.AddMarkupContent(63, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\" fill=\"currentColor\" class=\"bi bi-house-check-fill\" viewBox=\"0 0 16 16\"><path d=\"M8.707 1.5a1 1 0 0 0-1.414 0L.646 8.146a.5.5 0 0 0 .708.708L8 2.207l6.646 6.647a.5.5 0 0 0 .708-.708L13 5.793V2.5a.5.5 0 0 0-.5-.5h-1a.5.5 0 0 0-.5.5v1.293L8.707 1.5Z\"></path>\r\n                                <path d=\"m8 3.293 4.712 4.712A4.5 4.5 0 0 0 8.758 15H3.5A1.5 1.5 0 0 1 2 13.5V9.293l6-6Z\"></path>\r\n                                <path d=\"M12.5 16a3.5 3.5 0 1 0 0-7 3.5 3.5 0 0 0 0 7Zm1.679-4.493-1.335 2.226a.75.75 0 0 1-1.174.144l-.774-.773a.5.5 0 0 1 .708-.707l.547.547 1.17-1.951a.5.5 0 1 1 .858.514Z\"></path></svg>\r\n                            ");
            __builder.AddMarkupContent(64, "<span>Địa chỉ</span>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(65, "\r\n                    ");
            __builder.OpenElement(66, "div");
            __builder.AddAttribute(67, "class", "footer-item flex-fill");
            __builder.OpenElement(68, "a");
            // Same expand route as the GiaLai layout, but always styled active here.
            __builder.AddAttribute(69, "href", "/mo-rong");
            __builder.AddAttribute(70, "class", "footer-item_link align-items-center justify-content-center vstack gap-1 is-active");
            __builder.AddMarkupContent(71, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"25\" viewBox=\"0 0 24 25\" fill=\"none\"><path opacity=\"0.97\" d=\"M16.19 2.5H7.81C4.17 2.5 2 4.67 2 8.31V16.68C2 20.33 4.17 22.5 7.81 22.5H16.18C19.82 22.5 21.99 20.33 21.99 16.69V8.31C22 4.67 19.83 2.5 16.19 2.5ZM8.31 16.81C7.59 16.81 7 16.22 7 15.5C7 14.78 7.59 14.19 8.31 14.19C9.03 14.19 9.62 14.78 9.62 15.5C9.62 16.22 9.03 16.81 8.31 16.81ZM12 10.81C11.28 10.81 10.69 10.22 10.69 9.5C10.69 8.78 11.28 8.19 12 8.19C12.72 8.19 13.31 8.78 13.31 9.5C13.31 10.22 12.72 10.81 12 10.81ZM15.69 16.81C14.97 16.81 14.38 16.22 14.38 15.5C14.38 14.78 14.97 14.19 15.69 14.19C16.41 14.19 17 14.78 17 15.5C17 16.22 16.41 16.81 15.69 16.81Z\"></path></svg>\r\n                            ");
            __builder.AddMarkupContent(72, "<span>Mở rộng</span>");
            __builder.CloseElement();
            __builder.CloseElement();

        }

        // These three closes end the row, container and actions wrapper opened before the if. Both
        // branches return the builder to the same depth, which is what lets one set of closes
        // serve either branch.
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.AddMarkupContent(73, "\r\n    ");
        // The floating panel is rendered in both layouts, after the bottom bar and still inside
        // the footer root. Nothing in this component tracks whether it is shown, so its visibility
        // depends only on its classes and any script acting on them.
        __builder.OpenElement(74, "div");
        __builder.AddAttribute(75, "class",
            "footer-floating position-fixed bg-white start-0 end-0 zi-3 transition-default");
        // Panel header. Its link has a javascript:; href, so clicking it neither navigates nor
        // reloads the page.
        __builder.AddMarkupContent(76,
            "<div class=\"footer-floating_button position-absolute start-50 translate-middle-x\"><a href=\"javascript:;\" class=\"text-white hstack gap-2 heading-4\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M12 2C6.49 2 2 6.49 2 12C2 17.51 6.49 22 12 22C17.51 22 22 17.51 22 12C22 6.49 17.51 2 12 2ZM16 12.75H12.75V16C12.75 16.41 12.41 16.75 12 16.75C11.59 16.75 11.25 16.41 11.25 16V12.75H8C7.59 12.75 7.25 12.41 7.25 12C7.25 11.59 7.59 11.25 8 11.25H11.25V8C11.25 7.59 11.59 7.25 12 7.25C12.41 7.25 12.75 7.59 12.75 8V11.25H16C16.41 11.25 16.75 11.59 16.75 12C16.75 12.41 16.41 12.75 16 12.75Z\" fill=\"white\"></path></svg>\r\n                Tạo đơn\r\n            </a></div>\r\n        ");
        __builder.OpenElement(77, "div");
        __builder.AddAttribute(78, "class", "container");
        __builder.OpenElement(79, "div");
        __builder.AddAttribute(80, "class", "hstack flex-wrap gap-1");
        // Left column of the panel. It holds the two order-creation links plus a third item hidden
        // by an inline display:none.
        __builder.OpenElement(81, "div");
        __builder.AddAttribute(82, "class", "footer-floating_grid h-100 overflow-hidden vstack flex-grow-1 gap-1");
        // The panel's order-creation routes depend on neither GiaLai nor screen_active, so both
        // layouts link to the same pages.
        __builder.OpenElement(83, "a");
        __builder.AddAttribute(84, "href", "/tao-don-tth");
        __builder.AddAttribute(85, "class", "footer-floating_item hstack gap-3 p-3 bg-white fw-bold text-black");
        __builder.AddMarkupContent(86,
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M1.22998 6.99998C1.22998 5.47015 2.47015 4.22998 3.99998 4.22998H20C21.5298 4.22998 22.77 5.47015 22.77 6.99998V8.99998V17C22.77 18.5298 21.5298 19.77 20 19.77H3.99998C2.47015 19.77 1.22998 18.5298 1.22998 17V8.99998V6.99998ZM3.99998 5.76998C3.32067 5.76998 2.76998 6.32067 2.76998 6.99998V8.22998H21.23V6.99998C21.23 6.32067 20.6793 5.76998 20 5.76998H3.99998ZM21.23 9.76998H2.76998V17C2.76998 17.6793 3.32067 18.23 3.99998 18.23H20C20.6793 18.23 21.23 17.6793 21.23 17V9.76998ZM13.23 15C13.23 14.5747 13.5747 14.23 14 14.23H18C18.4252 14.23 18.77 14.5747 18.77 15C18.77 15.4252 18.4252 15.77 18 15.77H14C13.5747 15.77 13.23 15.4252 13.23 15Z\" fill=\"url(#paint0_radial_2675_3399)\"></path>\r\n                            <defs><radialGradient id=\"paint0_radial_2675_3399\" cx=\"0\" cy=\"0\" r=\"1\" gradientUnits=\"userSpaceOnUse\" gradientTransform=\"translate(12 4.22998) rotate(90) scale(16.576 22.4359)\"><stop stop-color=\"#FE9B4B\"></stop>\r\n                                    <stop offset=\"1\" stop-color=\"#F47814\"></stop></radialGradient></defs></svg>\r\n                        ");
        __builder.AddMarkupContent(87, "<span>Thanh toán hộ</span>");
        // Closes the first panel link. Each panel link is a single anchor with no wrapping div,
        // unlike the bottom-bar items.
        __builder.CloseElement();
        __builder.AddMarkupContent(88, "\r\n                    ");
        __builder.OpenElement(89, "a");
        __builder.AddAttribute(90, "href", "/tao-don-dhh");
        __builder.AddAttribute(91, "class", "footer-floating_item hstack gap-3 p-3 bg-white fw-bold text-black");
        __builder.AddMarkupContent(92,
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path d=\"M0.627669 1.46713C0.948963 0.985189 1.60012 0.854958 2.08206 1.17625L6.80154 4.32258C7.0251 4.47162 7.18293 4.70077 7.24248 4.96278L9.67888 15.683H18.5447L19.1617 13.5854H11.988C11.4088 13.5854 10.9393 13.1158 10.9393 12.5366C10.9393 11.9574 11.4088 11.4878 11.988 11.4878H19.7786L20.5497 8.86592H11.988C11.4088 8.86592 10.9393 8.39637 10.9393 7.81714C10.9393 7.23792 11.4088 6.76837 11.988 6.76837H21.9514C22.2819 6.76837 22.5931 6.92418 22.7911 7.18883C22.9891 7.45347 23.0508 7.79598 22.9576 8.11307L20.3356 17.0277C20.2043 17.474 19.7947 17.7805 19.3295 17.7805H8.84172C8.35205 17.7805 7.92755 17.4417 7.81903 16.9642L5.28983 5.83571L0.918546 2.92152C0.436605 2.60022 0.306374 1.94907 0.627669 1.46713Z\" fill=\"url(#paint0_linear_2675_3389)\"></path>\r\n                            <path d=\"M11.4637 20.6646C11.4637 21.6783 10.6419 22.5 9.6283 22.5C8.61466 22.5 7.79295 21.6783 7.79295 20.6646C7.79295 19.651 8.61466 18.8293 9.6283 18.8293C10.6419 18.8293 11.4637 19.651 11.4637 20.6646Z\" fill=\"url(#paint1_linear_2675_3389)\"></path>\r\n                            <path d=\"M20.3782 20.6646C20.3782 21.6783 19.5565 22.5 18.5429 22.5C17.5292 22.5 16.7075 21.6783 16.7075 20.6646C16.7075 19.651 17.5292 18.8293 18.5429 18.8293C19.5565 18.8293 20.3782 19.651 20.3782 20.6646Z\" fill=\"url(#paint2_linear_2675_3389)\"></path>\r\n                            <defs><linearGradient id=\"paint0_linear_2675_3389\" x1=\"11.9926\" y1=\"37.9078\" x2=\"18.5237\" y2=\"14.0397\" gradientUnits=\"userSpaceOnUse\"><stop stop-color=\"#178317\"></stop>\r\n                                    <stop offset=\"0.924979\" stop-color=\"#1AB616\"></stop></linearGradient>\r\n                                <linearGradient id=\"paint1_linear_2675_3389\" x1=\"11.9926\" y1=\"37.9078\" x2=\"18.5237\" y2=\"14.0397\" gradientUnits=\"userSpaceOnUse\"><stop stop-color=\"#178317\"></stop>\r\n                                    <stop offset=\"0.924979\" stop-color=\"#1AB616\"></stop></linearGradient>\r\n                                <linearGradient id=\"paint2_linear_2675_3389\" x1=\"11.9926\" y1=\"37.9078\" x2=\"18.5237\" y2=\"14.0397\" gradientUnits=\"userSpaceOnUse\"><stop stop-color=\"#178317\"></stop>\r\n                                    <stop offset=\"0.924979\" stop-color=\"#1AB616\"></stop></linearGradient></defs></svg>\r\n                        ");
        __builder.AddMarkupContent(93, "<span>Đặt hàng hộ</span>");
        __builder.CloseElement();
        __builder.AddMarkupContent(94, "\r\n                    ");
        // This item is kept in the DOM but hidden by its inline style. Removing that style would
        // show it as a third entry in this column, with a javascript:; href that goes nowhere.
        __builder.AddMarkupContent(95,
            "<a href=\"javascript:;\" style=\"display:none;\" class=\"footer-floating_item hstack gap-3 p-3 bg-white fw-bold text-black\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M9 10.25C9.41421 10.25 9.75 10.5858 9.75 11V15.1893L10.4697 14.4697C10.7626 14.1768 11.2374 14.1768 11.5303 14.4697C11.8232 14.7626 11.8232 15.2374 11.5303 15.5303L9.53033 17.5303C9.31583 17.7448 8.99324 17.809 8.71299 17.6929C8.43273 17.5768 8.25 17.3033 8.25 17V11C8.25 10.5858 8.58579 10.25 9 10.25Z\" fill=\"#EF5DA8\"></path>\r\n                            <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.46967 14.4697C6.76256 14.1768 7.23744 14.1768 7.53033 14.4697L9.53033 16.4697C9.82322 16.7626 9.82322 17.2374 9.53033 17.5303C9.23744 17.8232 8.76256 17.8232 8.46967 17.5303L6.46967 15.5303C6.17678 15.2374 6.17678 14.7626 6.46967 14.4697Z\" fill=\"#EF5DA8\"></path>\r\n                            <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M4.15533 4.15533C3.2398 5.07086 2.75 6.57397 2.75 9V15C2.75 17.426 3.2398 18.9291 4.15533 19.8447C5.07086 20.7602 6.57397 21.25 9 21.25H15C17.426 21.25 18.9291 20.7602 19.8447 19.8447C20.7602 18.9291 21.25 17.426 21.25 15V10C21.25 9.58579 21.5858 9.25 22 9.25C22.4142 9.25 22.75 9.58579 22.75 10V15C22.75 17.574 22.2398 19.5709 20.9053 20.9053C19.5709 22.2398 17.574 22.75 15 22.75H9C6.42603 22.75 4.42914 22.2398 3.09467 20.9053C1.7602 19.5709 1.25 17.574 1.25 15V9C1.25 6.42603 1.7602 4.42914 3.09467 3.09467C4.42914 1.7602 6.42603 1.25 9 1.25H14C14.4142 1.25 14.75 1.58579 14.75 2C14.75 2.41421 14.4142 2.75 14 2.75H9C6.57397 2.75 5.07086 3.2398 4.15533 4.15533Z\" fill=\"#EF5DA8\"></path>\r\n                            <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M13.713 1.30711C13.9932 1.19103 14.3158 1.25519 14.5303 1.46969L22.5303 9.46969C22.7448 9.68419 22.809 10.0068 22.6929 10.287C22.5768 10.5673 22.3033 10.75 22 10.75H18C16.4585 10.75 15.1921 10.5028 14.3447 9.65535C13.4972 8.80793 13.25 7.54157 13.25 6.00002V2.00002C13.25 1.69668 13.4327 1.4232 13.713 1.30711ZM14.75 3.81068V6.00002C14.75 7.45847 15.0028 8.19211 15.4053 8.59469C15.8079 8.99727 16.5415 9.25002 18 9.25002H20.1893L14.75 3.81068Z\" fill=\"#EF5DA8\"></path></svg>\r\n                        <span>NK chính ngạch</span></a>");
        // Closes the left column, leaving the builder inside the flex-wrap row so that the right
        // column becomes its sibling.
        __builder.CloseElement();
        __builder.AddMarkupContent(96, "\r\n                ");
        // The right column has the same classes as the left plus w-50, so it is given half the row
        // width while the left column grows into the rest.
        __builder.OpenElement(97, "div");
        __builder.AddAttribute(98, "class",
            "footer-floating_grid h-100 overflow-hidden vstack flex-grow-1 gap-1 w-50");
        __builder.OpenElement(99, "a");
        // The only right-column item with a real route; its sibling below has no destination.
        __builder.AddAttribute(100, "href", "/tao-don-vch");
        __builder.AddAttribute(101, "class", "footer-floating_item hstack gap-3 p-3 bg-white fw-bold text-black");
        __builder.AddMarkupContent(102,
            "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M2.52091 7.06441C2.72838 6.7059 3.1872 6.58346 3.54571 6.79093L11.9999 11.6834L20.3941 6.82105C20.7525 6.61343 21.2114 6.73569 21.419 7.09411C21.6266 7.45253 21.5044 7.9114 21.1459 8.11902L12.376 13.199C12.1435 13.3337 11.8569 13.3337 11.6244 13.1992L2.79439 8.0892C2.43588 7.88173 2.31344 7.42291 2.52091 7.06441Z\" fill=\"#5D5FEF\"></path>\r\n                            <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M12 11.79C12.4142 11.79 12.75 12.1258 12.75 12.54V21.61C12.75 22.0243 12.4142 22.36 12 22.36C11.5858 22.36 11.25 22.0243 11.25 21.61V12.54C11.25 12.1258 11.5858 11.79 12 11.79Z\" fill=\"#5D5FEF\"></path>\r\n                            <path d=\"M2.39014 9.17007C2.39014 7.79007 3.38012 6.11009 4.59012 5.44009L9.93011 2.47006C11.0701 1.84006 12.9401 1.84006 14.0801 2.47006L19.4201 5.44009C20.6301 6.11009 21.6201 7.79007 21.6201 9.17007V14.8201C21.6201 16.2001 20.6301 17.8801 19.4201 18.5501L14.0801 21.5201C12.9401 22.1501 11.0701 22.1501 9.93011 21.5201L4.59012 18.5501C3.38012 17.8801 2.39014 16.2001 2.39014 14.8201V14.0001\" stroke=\"#5D5FEF\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></path>\r\n                            <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6.86106 3.72463C7.06836 3.36602 7.52711 3.24336 7.88572 3.45066L10.2541 4.81972L11.3058 5.42074L17.3758 8.93076C17.6076 9.0648 17.7504 9.31225 17.7504 9.58002V13.24C17.7504 13.6542 17.4146 13.99 17.0004 13.99C16.5862 13.99 16.2504 13.6542 16.2504 13.24V10.0127L10.5582 6.72118L9.50502 6.1193L7.13503 4.7493C6.77642 4.542 6.65376 4.08324 6.86106 3.72463Z\" fill=\"#5D5FEF\"></path></svg>\r\n                        ");
        __builder.AddMarkupContent(103, "<span>Vận chuyển hộ</span>");
        __builder.CloseElement();
        __builder.AddMarkupContent(104, "\r\n                    ");
        // Like the panel header, this item uses javascript:;, so clicking it stays on the current
        // page.
        __builder.AddMarkupContent(105,
            "<a href=\"javascript:;\" class=\"footer-floating_item hstack gap-3 p-3 bg-white fw-bold text-black\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"><path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M6 2.75C4.20421 2.75 2.75 4.20421 2.75 6V13.25H13C13.6858 13.25 14.25 12.6858 14.25 12V2.75H6ZM1.25 6C1.25 3.37579 3.37579 1.25 6 1.25H15C15.4142 1.25 15.75 1.58579 15.75 2V12C15.75 13.5142 14.5142 14.75 13 14.75H2C1.58579 14.75 1.25 14.4142 1.25 14V6Z\" fill=\"#0077AA\"></path>\r\n                            <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M14.25 5C14.25 4.58579 14.5858 4.25 15 4.25H16.84C17.8339 4.25 18.7377 4.788 19.2286 5.63341L19.231 5.63766L19.231 5.63767L20.9411 8.62766C21.0738 8.85978 21.0729 9.14502 20.9388 9.37633C20.8046 9.60763 20.5574 9.75 20.29 9.75H19C18.8642 9.75 18.75 9.86421 18.75 10V13C18.75 13.1358 18.8642 13.25 19 13.25H22C22.4142 13.25 22.75 13.5858 22.75 14V17C22.75 19.0742 21.0742 20.75 19 20.75H18C17.5858 20.75 17.25 20.4142 17.25 20C17.25 19.3142 16.6858 18.75 16 18.75C15.3142 18.75 14.75 19.3142 14.75 20C14.75 20.4142 14.4142 20.75 14 20.75H10C9.58579 20.75 9.25 20.4142 9.25 20C9.25 19.3142 8.68579 18.75 8 18.75C7.31421 18.75 6.75 19.3142 6.75 20C6.75 20.4142 6.41421 20.75 6 20.75H5C2.92579 20.75 1.25 19.0742 1.25 17V14C1.25 13.5858 1.58579 13.25 2 13.25H13C13.6858 13.25 14.25 12.6858 14.25 12V5ZM15.75 5.75V12C15.75 13.5142 14.5142 14.75 13 14.75H2.75V17C2.75 18.2458 3.75421 19.25 5 19.25H5.35431C5.68227 18.0981 6.74559 17.25 8 17.25C9.25441 17.25 10.3177 18.0981 10.6457 19.25H13.3543C13.6823 18.0981 14.7456 17.25 16 17.25C17.2544 17.25 18.3177 18.0981 18.6457 19.25H19C20.2458 19.25 21.25 18.2458 21.25 17V14.75H19C18.0358 14.75 17.25 13.9642 17.25 13V10C17.25 9.03676 18.0342 8.25159 18.9971 8.25L17.9314 6.38661C17.931 6.38599 17.9307 6.38537 17.9303 6.38475C17.701 5.99126 17.2854 5.75 16.84 5.75H15.75Z\" fill=\"#0077AA\"></path>\r\n                            <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M8 18.75C7.30964 18.75 6.75 19.3096 6.75 20C6.75 20.6904 7.30964 21.25 8 21.25C8.69036 21.25 9.25 20.6904 9.25 20C9.25 19.3096 8.69036 18.75 8 18.75ZM5.25 20C5.25 18.4812 6.48122 17.25 8 17.25C9.51878 17.25 10.75 18.4812 10.75 20C10.75 21.5188 9.51878 22.75 8 22.75C6.48122 22.75 5.25 21.5188 5.25 20Z\" fill=\"#0077AA\"></path>\r\n                            <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M16 18.75C15.3096 18.75 14.75 19.3096 14.75 20C14.75 20.6904 15.3096 21.25 16 21.25C16.6904 21.25 17.25 20.6904 17.25 20C17.25 19.3096 16.6904 18.75 16 18.75ZM13.25 20C13.25 18.4812 14.4812 17.25 16 17.25C17.5188 17.25 18.75 18.4812 18.75 20C18.75 21.5188 17.5188 22.75 16 22.75C14.4812 22.75 13.25 21.5188 13.25 20Z\" fill=\"#0077AA\"></path>\r\n                            <path fill-rule=\"evenodd\" clip-rule=\"evenodd\" d=\"M19 9.75C18.8642 9.75 18.75 9.86421 18.75 10V13C18.75 13.1358 18.8642 13.25 19 13.25H21.25V12.1987L19.8542 9.75H19ZM17.25 10C17.25 9.03579 18.0358 8.25 19 8.25H20.29C20.5594 8.25 20.8082 8.39452 20.9416 8.6286L22.6516 11.6286C22.7161 11.7418 22.75 11.8698 22.75 12V14C22.75 14.4142 22.4142 14.75 22 14.75H19C18.0358 14.75 17.25 13.9642 17.25 13V10Z\" fill=\"#0077AA\"></path></svg>\r\n                        <span>Gửi hàng sang TQ</span></a>");
        // Closes, in order, the right column, the flex-wrap row, the container and the floating
        // panel. Dropping one would nest the overlay inside the panel.
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
        // The overlay is a sibling of the panel inside the footer root and has no state of its own
        // in this component. Script can reach it through its footer-overlay id.
        __builder.AddMarkupContent(106,
            "\r\n    <div id=\"footer-overlay\" class=\"footer-overlay position-fixed start-0 end-0 w-100 h-100 zi-2 transition-default\"></div>");
        // Closes the footer root opened at the top of the method, which balances the builder for
        // the whole render.
        __builder.CloseElement();
    }

    /// <summary>
    /// Set by the parent to choose which GiaLai-layout link gets is-active. It defaults to 0, so a
    /// page that omits it highlights the home link in that layout.
    /// </summary>
    [Microsoft.AspNetCore.Components.Parameter]
    public int screen_active { get; set; }
    
    /// <summary>
    /// Injected by the framework before rendering, and used only in OnAfterRenderAsync, where JS
    /// interop calls can run.
    /// </summary>
    [Microsoft.AspNetCore.Components.Inject]
    IJSRuntime JS { get; set; }

    /// <summary>
    /// Replaced after the first render with a Lazy wrapping the imported app.js module, so that
    /// file.Value returns that module. It is read only in OnAfterRenderAsync, straight after
    /// assignment.
    /// </summary>
    private Lazy<IJSObjectReference> file =
        new Lazy<IJSObjectReference>();
    
    /// <summary>
    /// Replaced after the first render with a Lazy wrapping the imported dev.js module. No function
    /// of that module is called in this class.
    /// </summary>
    private Lazy<IJSObjectReference> tt =
        new Lazy<IJSObjectReference>();
    
    /// <summary>
    /// Runs after every render, but all of its work is guarded by firstRender, so the imports and
    /// the setup call happen once per instance. Doing this after rendering, rather than during
    /// initialization, means the footer-extend button and footer-overlay div already exist in the
    /// browser DOM when handleExtendFooter runs.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // The standard JS import function is called through interop and returns an
            // IJSObjectReference. Awaiting each call makes the two imports run one after the
            // other. If either throws, the later import and the handleExtendFooter call are
            // skipped.
            var module = await JS.InvokeAsync<IJSObjectReference>("import", "/theme/assets/js/app.js");
            file = new(module);
            module = await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js");
            tt = new(module);
            // Called only after both imports have finished, with no arguments, so the script gets
            // no reference back to this component.
            await file.Value.InvokeVoidAsync("handleExtendFooter");
            // Queues one more render. That pass reaches OnAfterRenderAsync with firstRender false,
            // so the imports are not repeated and no render loop forms.
            StateHasChanged();
        }
    }
}

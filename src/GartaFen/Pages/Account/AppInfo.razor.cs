/*
 * Renders a fixed information page for the app, reachable by route and wrapped in the extended
 * layout. The whole page body is one constant HTML string that the component emits as a single
 * markup frame. It has no parameters, state or lifecycle logic, so every render produces the same
 * output, and changing the page content means editing the constant.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace GartaFen.Pages.Account
{
	/// <summary>
	/// The Layout attribute places this page's output inside ExtendLayout, and Route makes the page
	/// reachable by navigating to that path.
	/// </summary>
	[Layout(typeof(GartaFen.Shared.ExtendLayout))]
	[Route("/thong-tin-ung-dung")]
	public class AppInfo : ComponentBase
	{
		/// <summary>
		/// All parts are constants, so the compiler joins them into one string. The embedded CR, LF
		/// and tab sequences are only whitespace inside the HTML. The version, update and language
		/// rows are hard-coded text.
		/// </summary>
		private const string PageMarkup =
			"<div class=\"extend-inner\"><div class=\"container\"><div class=\"extend-wrapper mt-3 vstack gap-3\">"
			+ "<div class=\"extend-list bg-white\"><div class=\"extend-list_item\"><div class=\"vstack gap-15px\">"
			+ "<div class=\"hstack gap-3 text-uppercase primary-color heading-4\">"
			+ "<img src=\"/theme/assets/images/logo-icon_primary.png\" width=\"24px\" class=\"img-fluid\" alt>"
			+ "\r\n\t\t\t\t\t\t\tTan Phat Freight Co., Ltd.\r\n\t\t\t\t\t\t</div>"
			+ "\r\n\t\t\t\t\t\t<div class=\"extend-list_item__block heading-4 black-50-color fw-normal\">"
			+ "<p><b>\r\n\t\t\t\t\t\t\t\t\tKính gửi Quý Khách hàng!\r\n\t\t\t\t\t\t\t\t</b></p>"
			+ "\r\n\t\t\t\t\t\t\t<p>"
			+ "\r\n\t\t\t\t\t\t\t\tTan Phat Freight App được thiết kế để tương thích với điện thoại thông minh"
			+ "\r\n\t\t\t\t\t\t\t\tchạy hệ điều hành iOS và Android. Ứng dụng này mang đến cho quý khách"
			+ "\r\n\t\t\t\t\t\t\t\ttrải nghiệm mới nhất."
			+ "\r\n\t\t\t\t\t\t\t</p>"
			+ "\r\n\t\t\t\t\t\t\t<p>"
			+ "\r\n\t\t\t\t\t\t\t\tĐể biết thêm thông tin, Quý khách vui lòng liên hệ BP Kinh doanh hoặc"
			+ "\r\n\t\t\t\t\t\t\t\tDVKH để được hỗ trợ chi tiết."
			+ "\r\n\t\t\t\t\t\t\t</p>"
			+ "\r\n\t\t\t\t\t\t\t<p><b>\r\n\t\t\t\t\t\t\t\t\tTrân trọng\r\n\t\t\t\t\t\t\t\t</b></p>"
			+ "</div></div></div></div>"
			+ "\r\n\t\t\t<div class=\"extend-list bg-white\"><div class=\"extend-list_item\"><div class=\"vstack gap-15px\">"
			+ "<div class=\"hstack gap-3 justify-content-between align-middle heading-4\">"
			+ "<div class=\"gray-color\">\r\n\t\t\t\t\t\t\t\tPhiên bản\r\n\t\t\t\t\t\t\t</div>"
			+ "\r\n\t\t\t\t\t\t\t<div class=\"black-color\">\r\n\t\t\t\t\t\t\t\t1.7\r\n\t\t\t\t\t\t\t</div></div>"
			+ "\r\n\t\t\t\t\t\t<div class=\"hstack gap-3 justify-content-between align-middle heading-4\">"
			+ "<div class=\"gray-color\">\r\n\t\t\t\t\t\t\t\tCập nhật ngày\r\n\t\t\t\t\t\t\t</div>"
			+ "\r\n\t\t\t\t\t\t\t<div class=\"black-color\">\r\n\t\t\t\t\t\t\t\t20/12/2024\r\n\t\t\t\t\t\t\t</div></div>"
			+ "\r\n\t\t\t\t\t\t<div class=\"hstack gap-3 justify-content-between align-middle heading-4\">"
			+ "<div class=\"gray-color\">\r\n\t\t\t\t\t\t\t\tNgôn ngữ\r\n\t\t\t\t\t\t\t</div>"
			+ "\r\n\t\t\t\t\t\t\t<div class=\"black-color\">\r\n\t\t\t\t\t\t\t\tTiếng Việt\r\n\t\t\t\t\t\t\t</div></div>"
			+ "\r\n\t\t\t\t\t\t<div class=\"text-center\">"
			+ "<a class=\"button-theme button-gradient_green\" href=\"Http://zalo.me/YOUR_ZALO_ACCOUNT_ID\">"
			+ "\r\n\t\t\t\t\t\t\t\tLIÊN HỆ HỖ TRỢ\r\n\t\t\t\t\t\t\t</a></div>"
			+ "</div></div></div></div></div></div>";

		/// <summary>
		/// Overrides rendering directly instead of using a template. Sequence number 0 is enough
		/// because there is a single frame that is the same on every render.
		/// </summary>
		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			// AddMarkupContent inserts the string as raw HTML without encoding, so edits must keep
			// the tags balanced or they will affect the surrounding layout.
			builder.AddMarkupContent(0, PageMarkup);
		}
	}
}

/*
 * Describes one content page with URL, title, meta and body text, banner, status, date, optional
 * social share fields and a Blog flag.
 */
using System;

namespace GartaFen.Data.Model.Response
{
    public class PageContentModel
    {
        public int ID { get; set; }
        public string CategoryID { get; set; }
        public string Category { get; set; }
        public string Url { get; set; }
        public string Title { get; set; }
        public string MetaDescription { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Content starts as a fixed default text, so a page with no body still holds that message
        /// instead of null.
        /// </summary>
        public string Content { get; set; } = "Không có nội dung";
        public string Banner { get; set; }
        public int Status { get; set; }
        public DateTime Date { get; set; }
        public string? FacebookTitle { get; set; }
        public string? FacebookDescription { get; set; }
        public string? FacebookIMG { get; set; }
        public string? TwitterTitle { get; set; }
        public string? TwitterDescription { get; set; }
        public string? TwitterIMG { get; set; }
        public bool Blog { get; set; }
    }
}

/*
 * Summarises one order for a list: shop, product, prices as text, status with its name, service
 * flags, created date, totals and images.
 */
using System;
using System.Collections.Generic;

namespace GartaFen.Data.Model.Response
{
    public class OrderDHHModel
    {
        public int ID { get; set; }
        public string OrderID { get; set; }
        public string VMTID { get; set; }
        public string ShopName { get; set; }
        public string Photo { get; set; }
        public string Link { get; set; }
        public string ProductName { get; set; }
        /// <summary>
        /// PriceCN, ExchangeRate, PriceVND, TotalVND and Quantity are strings, whereas TotalOrder
        /// and PaidOrder below are decimals, so only the latter can be summed directly.
        /// </summary>
        public string PriceCN { get; set; }
        public string ExchangeRate { get; set; }
        public string PriceVND { get; set; }
        public string TotalVND { get; set; }
        public string Quantity { get; set; }
        public int Status { get; set; }
        public string StatusName { get; set; }
        public string Note { get; set; }
        public string Website { get; set; }
        public bool CheckCount { get; set; }
        public bool Paper { get; set; }
        public bool WoodenBox { get; set; }
        public bool AirBubbles { get; set; }
        public bool Insurrance { get; set; }
        public bool OfficialImport { get; set; }
        public DateTime CreatedDate { get; set; }
        public decimal TotalOrder { get; set; }
        public decimal PaidOrder { get; set; }
        /// <summary>
        /// Starts as an empty list, so it is never null unless a caller sets it to null.
        /// </summary>
        public List<ImageWithNoteModel> ListImages { get; set; } = new List<ImageWithNoteModel>();
    }
}

/*
 * Describes one transport order: its code, weight fee text, service flags, start and end stock
 * with their import times, status enum, amounts and images.
 */
using GartaFen.Const.Enum;
using System;
using System.Collections.Generic;

namespace GartaFen.Data.Model.Response
{
    public class OrderTransportModel
    {
        public int ID { get; set; }
        public string VMTID { get; set; }
        public string CodeBill { get; set; }
        public string WeightFee { get; set; }
        public bool isAirBubbles { get; set; }
        public bool isCheckCount { get; set; }
        public bool isInsurrance { get; set; }
        public bool isOfficialImport { get; set; }
        public bool isPaper { get; set; }
        public bool isWoodenBox { get; set; }
        public decimal FeeTransport { get; set; }
        public int StockStartID { get; set; }
        public int StockEndID { get; set; }
        public OrderVCHStatusEnum Status { get; set; }
        public string StockStartName { get; set; }
        public string StockEndName { get; set; }
        /// <summary>
        /// PriceTransport is nullable, unlike FeeTransport, so a missing price stays distinct from
        /// zero.
        /// </summary>
        public decimal? PriceTransport { get; set; }
        public string Services { get; set; }
        public decimal TotalVND { get; set; }
        public decimal PaidVND { get; set; }
        public bool Paid { get; set; }
        /// <summary>
        /// Both import times are nullable; null means the time is not set.
        /// </summary>
        public DateTime? StockStartImport { get; set; }
        public DateTime? StockEndImport { get; set; }
        public string? Suggestion { get; set; }
        public string? Note { get; set; }
        public string? Photo { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can loop over it without a null check.
        /// </summary>
        public List<ImageWithNoteModel> ListImages { get; set; } = new List<ImageWithNoteModel>();
    }
}

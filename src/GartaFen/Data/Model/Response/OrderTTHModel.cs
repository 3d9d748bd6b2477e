/*
 * Summarises one OrderTTH record with its customer, CN and VND totals, rate, paid amount, status
 * enum, staff and images.
 */
using GartaFen.Const.Enum;
using System;
using System.Collections.Generic;

namespace GartaFen.Data.Model.Response
{
    public class OrderTTHModel
    {
        public int ID { get; set; }
        public string VMTID { get; set; }
        /// <summary>
        /// TypeID uses ExchangeRateTypePaymentEnum, the same enum OrderPaymentModel uses for its
        /// payment type.
        /// </summary>
        public ExchangeRateTypePaymentEnum TypeID { get; set; }
        public int UID { get; set; }
        public string UserName { get; set; }
        public string FullName { get; set; }
        public string Phone { get; set; }
        public decimal TotalCN { get; set; }
        public decimal TotalVND { get; set; }
        public decimal ExchangeRate { get; set; }
        public decimal PaidOrder { get; set; }
        public decimal FeeOther { get; set; }
        public decimal TotalOrder { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        public OrderTTHStatusEnum StatusOrder { get; set; }
        /// <summary>
        /// Paid is a separate flag from the PaidOrder amount; nothing here derives one from the
        /// other.
        /// </summary>
        public bool Paid { get; set; }
        public int StaffSaler { get; set; }
        public string StaffSalerName { get; set; }
        public bool isConfirm { get; set; }
        public int CountDetail { get; set; }
        public string Photo { get; set; }
        /// <summary>
        /// Starts empty rather than null, so callers can loop over it at once.
        /// </summary>
        public List<ImageWithNoteModel> ListImages { get; set; } = new List<ImageWithNoteModel>();
    }
}

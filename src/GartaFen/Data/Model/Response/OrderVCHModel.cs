/*
 * Lists one OrderVCH entry as display text: price, weight and totals are strings while Status
 * stays an int beside StatusName.
 */
using GartaFen.Const.Enum;
using System;

namespace GartaFen.Data.Model.Response
{
    public class OrderVCHModel
    {
        public int ID { get; set; }
        public string VMTID { get; set; }
        public string Code { get; set; }
        public DateTime Date { get; set; }
        public string Routing { get; set; }
        public string Price { get; set; }
        public string Weight { get; set; }
        public string TotalVND { get; set; }
        public string CountDetail { get; set; }
        public int Status { get; set; }
        public string StatusName { get; set; }
        public string Service { get; set; }
        public string TypeOrder { get; set; }
        /// <summary>
        /// Weigth is a separate property from Weight above; each must be set on its own.
        /// </summary>
        public string Weigth { get; set; }
    }
}

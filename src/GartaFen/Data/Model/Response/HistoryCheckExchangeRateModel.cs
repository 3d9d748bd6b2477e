/*
 * Stores one exchange-rate check: a CN amount, the rate, a VND amount and when it was created.
 */
using System;

namespace GartaFen.Data.Model.Response
{
    public class HistoryCheckExchangeRateModel
    {
        public decimal CN { get; set; }
        public decimal ExChangeRate { get; set; }
        public decimal VND { get; set; }
        public DateTime CreateDate { get; set; }
    }
}

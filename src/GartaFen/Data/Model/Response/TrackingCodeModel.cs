/*
 * Records one tracking status with its ID, text and time.
 */
using System;

namespace GartaFen.Data.Model.Response
{
    public class TrackingCodeModel
    {
        public int StatusID { get; set; }
        public DateTime Time { get; set; }
        public string Status { get; set; }
    }
}

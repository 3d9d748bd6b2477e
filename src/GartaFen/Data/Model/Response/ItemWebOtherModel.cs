/*
 * Describes one item entered by link, with its prices, quantity, note, product type, photo and
 * size.
 */
namespace GartaFen.Data.Model.Response
{
    public class ItemWebOtherModel
    {
        public int ID { get; set; }
        public string ProductName { get; set; }
        public string Properties { get; set; }
        /// <summary>
        /// Quantity starts at 1 instead of 0, so a new item counts as one unit before anything is
        /// set.
        /// </summary>
        public int Quantity { get; set; } = 1;
        public decimal PriceCN { get; set; }
        public decimal TotalCN { get; set; }
        public decimal PriceVND { get; set; }
        public string Link { get; set; }
        public string Note { get; set; }
        public string TypeProduct { get; set; }
        /// <summary>
        /// Weight and the three dimensions are text, so callers must parse them before doing
        /// arithmetic.
        /// </summary>
        public string Weight { get; set; }
        public string Width { get; set; }
        public string Longs { get; set; }
        public string Height { get; set; }
        public string Photo { get; set; }
    }
}

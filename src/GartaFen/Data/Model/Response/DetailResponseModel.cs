/*
 * Describes one product detail: RootDetail only wraps a DetailResponseModel under Items, and that
 * model keeps prices and stock as strings alongside two parallel sets of variant data.
 */
using System.Collections.Generic;

namespace GartaFen.Data.Model.Response
{
    public class RootDetail
    {
        public DetailResponseModel Items { get; set; }
    }
    public class DetailResponseModel
    {
        public string ID { get; set; }
        public List<string> ImageOrigin { get; set; }
        public string Web { get; set; }
        public string Link { get; set; }
        public string Title { get; set; }
        public string PriceSale { get; set; }
        public string PriceCN { get; set; }
        public string PriceVND { get; set; }
        public string ShopID { get; set; }
        public string ShopName { get; set; }
        public string SellerID { get; set; }
        public string LocationSale { get; set; }
        public string Stock { get; set; }
        /// <summary>
        /// Properties and AllProducts use the SkuBigType and SkuProduct shapes, while the
        /// Alibaba-named pair uses SkuProp and SkuInfoMapDetail; none of the four lists is
        /// initialised, so each may be null.
        /// </summary>
        public List<SkuBigType> Properties { get; set; }
        public List<SkuProduct> AllProducts { get; set; }
        public List<SkuProp> AlibabaProperties { get; set; }
        public List<SkuInfoMapDetail> AlibabaAllProducts { get; set; }
    }
}

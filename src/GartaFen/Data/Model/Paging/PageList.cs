using System.Collections.Generic;

namespace GartaFen.Data.Model.Paging
{
    public class PageList<T>
    {
        public List<T> Items { get; set; } = new List<T>();
    }
}

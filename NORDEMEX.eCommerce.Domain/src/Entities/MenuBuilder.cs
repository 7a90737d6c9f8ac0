/*
 * Defines one navigation menu entry: a label, a parent, a target page or URL, a display flag and
 * an optional sort order. The constructor starts both navigation lists empty.
 */
using System.Collections.Generic;

using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class MenuBuilder : Entity
    {
        public MenuBuilder()
        {
            this.BlogNewsPost = new List<BlogNewsPost>();
            this.UrlLookups = new List<UrlLookup>();
        }        
        public string NavigationLabel { get; set; }
        public int Parent { get; set; }
        public int TargetPage { get; set; }
        public string TargetURL { get; set; }
        public bool IsDisplay { get; set; }
        /// <summary>
        /// Only SortOrder is nullable here; Parent and TargetPage always hold a number.
        /// </summary>
        public int? SortOrder { get; set; }
        public virtual IList<BlogNewsPost> BlogNewsPost { get; set; }
        public virtual IList<UrlLookup> UrlLookups { get; set; }
    }
}

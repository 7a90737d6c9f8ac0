/*
 * Holds an SEO title, meta keywords and a meta description for an entity identified by SEOType and
 * an optional EntityId. It has navigation properties to web content, type of good and product
 * detail.
 */
using System;

using NORDEMEX.Common.Domain;
using NORDEMEX.eCommerce.Domain.Enums;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class SEODetails : Entity    
    {        
        public virtual String SEOType { get; set; }
        public virtual int? EntityId { get; set; }
        public virtual String SEOTitle { get; set; }
        public virtual String MetaKeyword { get; set; }
        public virtual String MetaDescription { get; set; }


        public virtual WebContent WebContent { get; set; }

        public virtual TypeofGood TypeofGood { get; set; }

        public virtual ProductDetail ProductDetail { get; set; }

        
    }

}

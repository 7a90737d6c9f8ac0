/*
 * Holds a configuration option's description and timestamp together with the products that use it;
 * that product list starts empty on a new instance.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System;
    using System.Collections.Generic;

    using NORDEMEX.Common.Domain;

    public class ConfigurationOption : Entity
    {
        public ConfigurationOption()
        {
            ProductDetails = new List<ProductDetail>();
        }
        
        public virtual String ConfigurationDesc { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }

        public virtual IList<ProductDetail> ProductDetails { get; set; }
    }
}

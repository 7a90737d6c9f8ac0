/*
 * Carries one string value, EntitledToOrderPromotions, on top of the shared Entity base.
 */
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class GetSaleOrderPromotions : Entity
    {        
        public virtual string EntitledToOrderPromotions { get; set; }
    }

}

/*
 * Records one product detail against a promotion for a given session id, with a timestamp and
 * navigation properties to the Promotion and the ProductDetail.
 */
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class PromotionProductList : Entity
    {        
        public virtual string SessionId { get; set; }
        public virtual int PromotionId { get; set; }
        public virtual int ProductDetailId { get; set; }        
        public virtual System.DateTime DateTimeStamp { get; set; }
        public virtual Promotion Promotion { get; set; }
        public virtual ProductDetail ProductDetail { get; set; }
    }
}

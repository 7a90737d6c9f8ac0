/*
 * Links one user to one type of goods with a timestamp. Both ids are non-nullable ints, with
 * navigation properties to User and TypeofGood.
 */
using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class UserNewsLetterCategorys : Entity
    {
        public virtual int UserId { get; set; }

        public virtual int TypeofGoodsId { get; set; }

        public virtual System.DateTime DateTimeStamp { get; set; }
        
        public virtual User User { get; set; }

        public virtual TypeofGood TypeofGood { get; set; }
    }
}

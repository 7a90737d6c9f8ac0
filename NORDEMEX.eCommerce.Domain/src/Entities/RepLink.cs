/*
 * Links a User to an account, storing UserId and DictionaryLookUpId beside the User and Account
 * references.
 */
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class RepLink : NORDEMEX.Common.Domain.Entity
    {
        public virtual Int32 UserId { get; set; }
        public virtual Int32 DictionaryLookUpId { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual User User { get; set; }
        public virtual Account Account { get; set; }

        public RepLink() { }
    }
}

/*
 * Keeps a stored card for a user: a Token, the card type, the last four digits and the User it
 * belongs to.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class CustomerCard : Common.Domain.Entity
    {
        public virtual int UserId
        {
            get;
            set;
        }

        public virtual string Token
        {
            get;
            set;
        }

        /// <summary>
        /// As an int, this value keeps no leading zeros, so 0042 is held as 42.
        /// </summary>
        public virtual int Last4digits
        {
            get;
            set;
        }

        public virtual string CardType
        {
            get;
            set;
        }

        //foreign keys
        public virtual User Users
        {
            get;
            set;
        }
    }
}

/*
 * Carries a price lookup result: three break prices, three break quantities and three save
 * percentages, all decimal, plus SpecialPriceFound and PromotionPriceFound, which are strings
 * rather than bools.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class GetPriceAndQtyBreaks : Common.Domain.Entity
    {
        public virtual decimal BreakPrice1
        {
            get;
            set;
        }

        public virtual decimal BreakPrice2
        {
            get;
            set;
        }

        public virtual decimal BreakPrice3
        {
            get;
            set;
        }

        /// <summary>
        /// Break quantities are decimals, so fractional quantities can be held.
        /// </summary>
        public virtual decimal BreakQty1
        {
            get;
            set;
        }

        public virtual decimal BreakQty2
        {
            get;
            set;
        }

        public virtual decimal BreakQty3
        {
            get;
            set;
        }

        public virtual decimal SavePercentage1
        {
            get;
            set;
        }

        public virtual decimal SavePercentage2
        {
            get;
            set;
        }

        public virtual decimal SavePercentage3
        {
            get;
            set;
        }

        /// <summary>
        /// The class does not fix which string values these two take.
        /// </summary>
        public virtual string SpecialPriceFound
        {
            get;
            set;
        }

        public virtual string PromotionPriceFound
        {
            get;
            set;
        }
    }
}

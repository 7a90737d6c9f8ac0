/*
 * Links a service to a post code group through ids and references, and holds four bool Apply flags
 * for the bill-to, ship-to, alternative and collection address surcharges.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class DeliverySurcharge : Common.Domain.Entity
    {
        /// <summary>
        /// The ids and flags are not virtual, unlike the Services and PostCodeGroup references.
        /// </summary>
        public int ServiceId 
        { 
            get; 
            set; 
        }

        public int PostCodeGroupId 
        { 
            get; 
            set; 
        }

        public bool ApplyBillToSurcharge 
        { 
            get; 
            set; 
        }

        public bool ApplyShipToSurcharge 
        { 
            get; 
            set; 
        }

        public bool ApplyAlternativeSurcharge 
        { 
            get; 
            set; 
        }

        public bool ApplyCollectionAddressSurcharge 
        { 
            get; 
            set; 
        }

        public virtual AllService Services
        {
            get;
            set;
        }

        public virtual AllPostCodeGroup PostCodeGroup
        {
            get;
            set;
        }
    }
}

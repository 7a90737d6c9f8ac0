using System.Collections.Generic;
using Enums = NORDEMEX.eCommerce.Domain.Enums;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// Represents a 3rd party Account
    /// </summary>
    public class Account : NORDEMEX.Common.Domain.Entity
    {
        /// <summary>
        /// Initializes the Class
        /// </summary>
        public Account()
            : base()
        {
            // Every collection starts as an empty list rather than null, so a new Account can be
            // added to or enumerated at once. The setters are public, so a caller can still
            // replace a list or set it to null later.
            CustomerTypeLinks = new List<CustomerTypeLink>();
            PricePointers = new List<PricePointer>();
            PromotionHeaders = new List<PromotionHeader>();
            RepLinks = new List<RepLink>();
            Users = new List<User>();
            // The name differs from the element type: this list holds UserBuyingScheme records.
            AccountARCustomerBuyingSchemes = new List<UserBuyingScheme>();
            Notes = new List<Note>();
            Reseller = new List<Reseller>();
            ResellerAddress = new List<ResellerAddress>();
            CustomerPartNumbers = new List<CustomerPartNumber>();
        }

        /// <summary>
        /// Type of the Account
        /// </summary>
        public virtual string Type { get; set; }
        /// <summary>
        /// Code of the Account
        /// </summary>
        public virtual string AccountCode { get; set; }
        /// <summary>
        /// Name of the Account
        /// </summary>
        public virtual string AccountName { get; set; }
        /// <summary>
        /// The Accounts Web Site address
        /// </summary>
        public virtual string WebSite { get; set; }
        /// <summary>
        /// The credit limit for the Account
        /// </summary>
        public virtual string CreditLimit { get; set; }
        /// <summary>
        /// Whether the Account is on credit hold
        /// </summary>
        public virtual string CreditHold { get; set; }
        /// <summary>
        /// VatAmount is held as text, like CreditLimit and CreditHold. Any numeric use needs
        /// parsing and must cope with empty or non-numeric values.
        /// </summary>
        public virtual string VatAmount { get; set; }
        /// <summary>
        /// Password to apply promotions to the Account
        /// </summary>
        public virtual string PromoPassword { get; set; }
        /// <summary>
        /// Determines whether the promotion authorization is present
        /// </summary>
        public virtual bool PromoAuthorize { get; set; }
        /// <summary>
        /// Whether the Account is allowed to override promotional prices
        /// </summary>
        public virtual Enums.PromoOverridePriceEnum PromoOverridePrice { get; set; }
        /// <summary>
        /// Default UserId for promotions (LEGACY)
        /// </summary>
        public virtual int? PromoDefaultUserId { get; set; }
        /// <summary>
        /// The default for Orders
        /// </summary>
        public virtual int? DefaultOrderType { get; set; }
        /// <summary>
        /// The Accounts GLN Code for Tradeplace
        /// </summary>
        public virtual string TradeplaceGLNCode { get; set; }
        /// <summary>
        /// The Accounts DefualtId for Tradeplace (LEGACY)
        /// </summary>
        public virtual int? TradeDefaultUserId { get; set; }
        /// <summary>
        /// The Accounts CustomerId for Tradeplace
        /// </summary>
        public virtual string TradeplaceCustomerId { get; set; }
        /// <summary>
        /// The Accounts BrandId for Tradeplace
        /// </summary>
        public virtual int? TradeplaceBrandId { get; set; }
        /// <summary>
        /// Stamp recording when the entity is created
        /// </summary>
        /// <exclude />
        public virtual System.DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// Collection of all the Account to Customer Type links
        /// </summary>
        public virtual IList<CustomerTypeLink> CustomerTypeLinks { get; set; }
        /// <summary>
        /// Collection of all the Price Pointers associated with the Account
        /// </summary>
        public virtual IList<PricePointer> PricePointers { get; set; }
        /// <summary>
        /// Collection of all the PromotionHeaders associated with the Account
        /// </summary>
        public virtual IList<PromotionHeader> PromotionHeaders { get; set; }
        /// <summary>
        /// Collection of all the Account to Representative links associated with the Account
        /// </summary>
        public virtual IList<RepLink> RepLinks { get; set; }
        /// <summary>
        /// Collection of all the Account to User links associated with the Account
        /// </summary>
        public virtual IList<User> Users { get; set; }
        /// <summary>
        /// Collection of all the Trading users buying schemes for the Account
        /// </summary>
        public virtual IList<UserBuyingScheme> AccountARCustomerBuyingSchemes { get; set; }
        /// <summary>
        /// Collection of all the notes associated with the Account
        /// </summary>
        public virtual IList<Note> Notes { get; set; }
        /// <summary>
        /// Resellers linked to this Account. The name is singular but the property holds a list,
        /// which starts empty from the constructor.
        /// </summary>
        public virtual IList<Reseller> Reseller { get; set; }
        /// <summary>
        /// Each ResellerAddress points back to its Account through both AccountId and the Account
        /// navigation. Keep both of those and this list in step when adding or moving an address.
        /// </summary>
        public virtual IList<ResellerAddress> ResellerAddress { get; set; }
        /// <summary>
        /// Collection of all the CustomerPartNumbers associated with the Account
        /// </summary>
        public virtual IList<CustomerPartNumber> CustomerPartNumbers { get; set; }
    }
}

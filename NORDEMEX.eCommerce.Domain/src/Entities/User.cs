/*
 * Describes a user account: identity and contact details, and optional links to media, payment
 * profile, currency, country and customer lookup. It has flags for user type, free delivery and
 * activity, and fifteen collections covering rep links, addresses, baskets, order history,
 * favourites, blog posts and comments, newsletters, vouchers, store credit, recently viewed
 * products, notes and cards. The constructor gives each collection an empty list, so none is null
 * on a new instance unless it is later replaced through its public setter.
 */
using NORDEMEX.Common.Domain;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class User : Entity
    {
        public User()
        {
            RepLinks = new List<RepLink>();
            UserAddresses = new List<UserAddress>();
            UserOrderBasketHeaderDetails = new List<UserOrderBasketHeader>();
            UserOrderHistoryHeaderDetails = new List<UserOrderHistoryHeaderDetail>();
            MyFavorites = new List<MyFavorite>();
            BlogNewsPost = new List<BlogNewsPost>();
            BlogComment = new List<BlogComment>();
            UserNewsLetterCategory = new List<UserNewsLetterCategorys>();
            PromotionVouchers = new List<PromotionVoucher>();
            StoreCredits = new List<StoreCredit>();
            RecentlyViewedProducts = new List<RecentlyViewedProduct>();
            Notes = new List<Note>();
            CustomerCards = new List<CustomerCard>();
            // Baskets and order history are each held twice: once as orders belonging to the user
            // and once as orders the user entered. The two can differ, because an order header
            // carries separate owner and entered-by users.
            EnteredByUserOrderBasketHeaderDetails = new List<UserOrderBasketHeader>();
            EnteredByUserOrderHistoryHeaderDetails = new List<UserOrderHistoryHeaderDetail>();
        }

        public virtual string UserName { get; set; }
        public virtual string UserEmailAddress { get; set; }
        public virtual string UserCompanyName { get; set; }
        public virtual int? MediaId { get; set; }
        /// <summary>
        /// Several ids are nullable and sit beside the matching references further down, and the
        /// class does not keep an id in step with its reference. CustomerLookupId has no matching
        /// reference here, while Account has no matching id.
        /// </summary>
        public virtual int? PaymentProfileBOID { get; set; }
        public virtual int? CurrencyId { get; set; }
        public virtual int? CountryId { get; set; }
        public virtual int? CustomerLookupId { get; set; }
        public virtual string UserTypeFlag { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual string UserTelephone { get; set; }
        public virtual string Telephone2 { get; set; }
        public virtual string Mobile { get; set; }
        public virtual decimal? ShippingCharge { get; set; }
        public virtual string FreeDeliveryFlag { get; set; }
        public virtual string UserFullName { get; set; }
        /// <summary>
        /// InActive, like UserTypeFlag and FreeDeliveryFlag, is a string rather than a bool, so the
        /// values it may take are not fixed by this class.
        /// </summary>
        public virtual string InActive { get; set; }
        public virtual int? BOUserId { get; set; }
        public virtual DateTime? DateNewsOptIn { get; set; }
        public virtual string FirstName { get; set; }
        public virtual string LastName { get; set; }
        public virtual string PaymentGatewayProfileID { get; set; }

        public virtual MediaLibrary Media { get; set; }
        public virtual Currency Currency { get; set; }
        public virtual Country Country { get; set; }
        public virtual Account Account { get; set; }
        public virtual PaymentProfileBO PaymentProfileBO { get; set; }

        public virtual IList<RepLink> RepLinks { get; set; }
        public virtual IList<UserAddress> UserAddresses { get; set; }
        public virtual IList<UserOrderBasketHeader> UserOrderBasketHeaderDetails { get; set; }
        public virtual IList<UserOrderHistoryHeaderDetail> UserOrderHistoryHeaderDetails { get; set; }
        public virtual IList<MyFavorite> MyFavorites { get; set; }
        public virtual IList<BlogNewsPost> BlogNewsPost { get; set; }
        public virtual IList<BlogComment> BlogComment { get; set; }
        public virtual IList<UserNewsLetterCategorys> UserNewsLetterCategory { get; set; }
        public virtual IList<PromotionVoucher> PromotionVouchers { get; set; }
        public virtual IList<StoreCredit> StoreCredits { get; set; }
        public virtual IList<RecentlyViewedProduct> RecentlyViewedProducts { get; set; }
        public virtual IList<Note> Notes { get; set; }
        public virtual IList<CustomerCard> CustomerCards { get; set; }

        public virtual IList<UserOrderBasketHeader> EnteredByUserOrderBasketHeaderDetails { get; set; }
        public virtual IList<UserOrderHistoryHeaderDetail> EnteredByUserOrderHistoryHeaderDetails { get; set; }
    }
}

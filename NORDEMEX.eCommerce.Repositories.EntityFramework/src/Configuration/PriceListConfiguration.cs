/*
 * Maps PriceList to the Price_List table and sets up its relationships: required price details, a
 * self-reference chaining one list to another, and optional references from basket lines and order
 * history line details.
 */
using System.Data.Entity.ModelConfiguration;
using System.Linq.Expressions;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// Define our schema using the EF Fluent API
    /// </summary>
    public class PriceListConfiguration : EntityTypeConfiguration<PriceList>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PriceListConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("PriceListId");
            this.Property(x => x.Code);
            this.Property(x => x.LedgerCode);
            this.Property(x => x.WarehouseCode);
            this.Property(x => x.Description);
            this.Property(x => x.FromDate);
            this.Property(x => x.ToDate);
            this.Property(x => x.ChainPriceListId);
            this.Property(x => x.CurrencyId);
            this.Property(x => x.PriceType).IsFixedLength();
            this.Property(x => x.DateTimeStamp);

            this.ToTable("Price_List");

            // A price detail must belong to a list; cascade delete is off, so a list that has
            // details cannot be deleted directly.
            this.HasMany(x => x.PriceDetails).WithRequired(x => x.PriceList)
                .HasForeignKey(x => x.PriceListId)
                .WillCascadeOnDelete(false);

            // Self-reference: ChainPriceListId on a list may be null or hold another list's key,
            // and ChainPriceLists gathers the lists that point at this one.
            this.HasMany(x => x.ChainPriceLists)
                .WithOptional(x => x.ChainPriceList)
                .HasForeignKey(x => x.ChainPriceListId);

            // Basket lines and history line details may carry no price list, so PriceListId is
            // optional on both.
            this.HasMany(x => x.UserOrderBasketLines).WithOptional(x => x.PriceList)
                .HasForeignKey(x => x.PriceListId);

            this.HasMany(x => x.UserOrderHistoryLineDetails).WithOptional(x => x.PriceList)
                .HasForeignKey(x => x.PriceListId);
        }
    }
}

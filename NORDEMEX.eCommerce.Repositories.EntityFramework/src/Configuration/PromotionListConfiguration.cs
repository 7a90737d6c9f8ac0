/*
 * Maps the PromotionList entity onto the Promotion_List table, keyed by Id in the PromotionListId
 * column, and declares every relationship that points at a list. Headers, lines and results each
 * carry three optional list references, and each one is paired with its own collection. List
 * headers carry a required reference and language descriptions an optional one through EntityId.
 */
#region Using Directives


using System;
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Utils;
using NORDEMEX.eCommerce.Domain.Entities;


#endregion


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class PromotionListConfiguration : EntityTypeConfiguration<PromotionList>
    {

        public PromotionListConfiguration()
        {

            // Primary Key
            this.HasKey(x => x.Id);

            // Properties
            this.Property(x => x.Id)
                .HasColumnName("PromotionListId");
            // IsFixedLength makes Code and Type fixed-width character columns, so shorter values
            // are stored padded with trailing spaces and can read back padded.
            this.Property(x => x.Code)
                .IsFixedLength();
            this.Property(x => x.Description);
            this.Property(x => x.Type)
                .IsFixedLength();
            this.Property(x => x.DateTimeStamp);
            this.Property(x => x.AnyCombinationAllowed);
            // Relationship

            // Table & Column Mappings
            this.ToTable("Promotion_List");

            // Each numbered slot is mapped explicitly because EF cannot pair three navigations to
            // PromotionList on one type by convention. For example, PromotionHeader1s holds only
            // headers whose PromotionList1Id is this list.
            this.HasMany(x => x.PromotionHeader1s)
            .WithOptional(x => x.PromotionList1)
            .HasForeignKey(x => x.PromotionList1Id);
            this.HasMany(x => x.PromotionHeader2s)
            .WithOptional(x => x.PromotionList2)
            .HasForeignKey(x => x.PromotionList2Id);
            this.HasMany(x => x.PromotionHeader3s)
            .WithOptional(x => x.PromotionList3)
            .HasForeignKey(x => x.PromotionList3Id);
            this.HasMany(x => x.PromotionLine1s)
            .WithOptional(x => x.PromotionList1)
            .HasForeignKey(x => x.PromotionList1Id);
            this.HasMany(x => x.PromotionLine2s)
            .WithOptional(x => x.PromotionList2)
            .HasForeignKey(x => x.PromotionList2Id);
            this.HasMany(x => x.PromotionLine3s)
            .WithOptional(x => x.PromotionList3)
            .HasForeignKey(x => x.PromotionList3Id);
            // Cascade delete is off, so a list still referenced by list headers cannot be deleted
            // until those headers are removed.
            this.HasMany(x => x.PromotionListHeaders)
            .WithRequired(x => x.PromotionList)
            .HasForeignKey(x => x.PromotionListId)
            .WillCascadeOnDelete(false);
            this.HasMany(x => x.PromotionResult1s)
            .WithOptional(x => x.PromotionList1)
            .HasForeignKey(x => x.PromotionList1Id);
            this.HasMany(x => x.PromotionResult2s)
            .WithOptional(x => x.PromotionList2)
            .HasForeignKey(x => x.PromotionList2Id);
            this.HasMany(x => x.PromotionResult3s)
            .WithOptional(x => x.PromotionList3)
            .HasForeignKey(x => x.PromotionList3Id);

            this.HasMany(x => x.LanguageDescriptions)
            .WithOptional(x => x.PromotionList)
            .HasForeignKey(x => x.EntityId);

        }

    }
}

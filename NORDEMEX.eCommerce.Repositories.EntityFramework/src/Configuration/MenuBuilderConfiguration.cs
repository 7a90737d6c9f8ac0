/*
 * Maps MenuBuilder to the MenuBuilder table with its key in MenuBuilderId and links menu entries
 * to blog posts and URL lookups.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class MenuBuilderConfiguration : EntityTypeConfiguration<MenuBuilder>
    {
        public MenuBuilderConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("MenuBuilderId");
            // NavigationLabel and TargetURL are non-Unicode varchar columns.
            this.Property(x => x.NavigationLabel).IsUnicode(false);
            this.Property(x => x.Parent);
            this.Property(x => x.TargetPage);
            this.Property(x => x.TargetURL).IsUnicode(false);
            this.Property(x => x.IsDisplay);
            this.Property(x => x.SortOrder);
            this.ToTable("MenuBuilder");
            // Blog posts reach a menu entry through an optional CategoryId, while each URL lookup
            // must have a menu entry through EntityId.
            this.HasMany(x => x.BlogNewsPost).WithOptional(x => x.Categories).HasForeignKey(x => x.CategoryId);
            this.HasMany(x => x.UrlLookups).WithRequired(x => x.MenuBuilder).HasForeignKey(x => x.EntityId);
        }
    }
}

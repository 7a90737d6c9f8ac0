/*
 * Links Product_Detail.SizeGroupingId to SizeGrouping.SizeGroupingId. WITH CHECK validates
 * existing rows, so any non-null id with no matching SizeGrouping row makes the statement fail.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddForeignKeySizeGrouping : DbMigration
    {
        public override void Up()
        {
            Sql("ALTER TABLE [dbo].[Product_Detail]  WITH CHECK ADD  CONSTRAINT [SizeGrouping_ProductDetail] FOREIGN KEY([SizeGroupingId]) REFERENCES [dbo].[SizeGrouping] ([SizeGroupingId])");
        }
        
        public override void Down()
        {
        }
    }
}

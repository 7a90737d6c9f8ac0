/*
 * Makes sure a SizeGrouping row described 'N/A' exists, then points every Product_Detail row at
 * it, overwriting whatever SizeGroupingId each row held.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class SetDefaultSizeGrouping : DbMigration
    {
        public override void Up()
        {
            // The existence check stops reruns from adding a second 'N/A' row.
            Sql(@"if not exists (select * from SizeGrouping where SizeGroupingDesc = 'N/A') begin insert SizeGrouping values('N/A',getdate()) end");
            Sql(@"update Product_Detail set SizeGroupingId = (select SizeGroupingId from SizeGrouping where SizeGroupingDesc = 'N/A')");
        }
        
        public override void Down()
        {
        }
    }
}

/*
 * Adds a required ProductJsonFilePathName column to dbo.ECommerce_Control, fills existing rows
 * with one fixed directory path, and Down drops it.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ECommerceControl4 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ECommerce_Control", "ProductJsonFilePathName", c => c.String(nullable: false));
            // Verbatim string, so backslashes are kept literally in the stored path.
            Sql(@"Update dbo.ECommerce_Control Set ProductJsonFilePathName='C:\NORDEMEX Development\Applications\Development\NORDEMEX.eCommerce\NORDEMEX.eCommerce.Web\Content\SearchJSON'");
        }
        
        public override void Down()
        {
            DropColumn("dbo.ECommerce_Control", "ProductJsonFilePathName");
        }
    }
}

/*
 * Reshapes MerchantApi_Configuration in place. It keeps the old MerchantId values under the name
 * SiteURL, removes three credential columns, and adds two nullable ids.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class MerchantApi_Configuration : DbMigration
    {
        public override void Up()
        {
            // sp_rename keeps the column's data, so existing MerchantId values become SiteURL
            // values.
            Sql("sp_rename 'MerchantApi_Configuration.MerchantId', 'SiteURL', 'COLUMN'");
            // The dropped columns lose their data, and Down does not bring them back.
            Sql("ALTER TABLE MerchantApi_Configuration DROP COLUMN ClientId");
            Sql("ALTER TABLE MerchantApi_Configuration DROP COLUMN ClientSecret");
            Sql("ALTER TABLE MerchantApi_Configuration DROP COLUMN ApplicationName");
            // Passing true for nullable lets existing rows take NULL without needing a default.
            AddColumn("dbo.MerchantApi_Configuration", "CountryId", c => c.Int(true));
            AddColumn("dbo.MerchantApi_Configuration", "CurrencyId", c => c.Int(true));
        }
        
        public override void Down()
        {
        }
    }
}

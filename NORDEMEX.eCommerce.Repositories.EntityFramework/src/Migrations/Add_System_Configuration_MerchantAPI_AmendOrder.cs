/*
 * Drops the MerchantApi_Configuration table and adds two System_Configuration rows,
 * GoogleMerchantAPI and AmendOrder, both starting switched off.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_System_Configuration_MerchantAPI_AmendOrder : DbMigration
    {
        public override void Up()
        {
            // Unlike the inserts below, the drop has no existence check, so the table must exist
            // when this runs.
            Sql(@"DROP TABLE MerchantApi_Configuration");
            // Columns 5 and 6 (country and language ids in the notes) start as 0, and the site URL
            // starts as localhost. There is no existence guard, so running it again adds a
            // duplicate row.
            Sql(@"Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
                 SystemConfigColumn4,SystemConfigColumn5,SystemConfigColumn6,Notes,DateTimeStamp)
                Values
                ('GoogleMerchantAPI','false','localhost','false','false',0,0,
                '1 - true/false (use google products or not, 2 - SiteURL, 3 - true/false (genericProductsOnly), 4 - true/false (includeOnlyInstock), 5 - countryId, 6 - languageId)',
                GETDATE())");
            // AmendOrder uses only the first column.
            Sql(@"Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                Values
                ('AmendOrder','false',
                '1 - true/false (Use amend order or not.)',
                GETDATE())");
        }
        
        public override void Down()
        {
        }
    }
}

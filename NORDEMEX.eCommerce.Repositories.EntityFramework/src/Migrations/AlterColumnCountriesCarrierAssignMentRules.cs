/*
 * Widens the country-list columns of CarrierAssignMentRules to NVARCHAR(1000).
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AlterColumnCountriesCarrierAssignMentRules : DbMigration
    {
        public override void Up()
        {
             // IncludeCountries and ExcludeCountries are altered in two separate statements.
             // Values already stored are kept as long as they fit the new length.
             Sql(
              @"ALTER TABLE CarrierAssignMentRules
ALTER COLUMN IncludeCountries NVARCHAR(1000)"
            );
            Sql(
          @"ALTER TABLE CarrierAssignMentRules
ALTER COLUMN ExcludeCountries NVARCHAR(1000)"
        );
        }
        
        public override void Down()
        {
        }
    }
}

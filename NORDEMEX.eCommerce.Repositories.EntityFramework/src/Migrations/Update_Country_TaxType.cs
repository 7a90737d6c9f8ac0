/*
 * Sets TaxType to H on the All_Countries row whose name is Isle of Man and whose two-letter ISO
 * code is IM.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_Country_TaxType : DbMigration
    {
        public override void Up()
        {
            Sql("UPDATE All_Countries SET TaxType = 'H' WHERE CountryName = 'Isle of Man' AND ISOCountryCode2 = 'IM'");
        }
        
        public override void Down()
        {
        }
    }
}

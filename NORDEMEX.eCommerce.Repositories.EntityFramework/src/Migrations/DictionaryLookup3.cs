/*
 * Migration that seeds two Dictionary_Lookup settings, a product image folder path and an
 * InTestMode flag set to Y.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class DictionaryLookup3 : DbMigration
    {
        public override void Up()
        {
            Sql("insert Dictionary_Lookup values('Back Office System Codes','ProductImagePath','C:\\NORDEMEX Development\\Applications\\Development\\NORDEMEX.eCommerce\\NORDEMEX.eCommerce.Web\\All_Media\\Product_Media\\','','','','14 Aug 2015')");       
			// Unlike the other seeded rows, this one also fills the fourth column, here with 50.
			Sql("insert Dictionary_Lookup values('Back Office System Codes','InTestMode','Y','50','','','14 Aug 2015')");
		}
        
        public override void Down()
        {
        }
    }
}

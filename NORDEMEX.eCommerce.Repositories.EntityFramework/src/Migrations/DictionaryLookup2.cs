/*
 * Migration that seeds four Dictionary_Lookup rows under 'Back Office System Codes'. Each row
 * pairs a key with a file path for the products, groups, subgroups or brands JSON file.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class DictionaryLookup2 : DbMigration
    {
        public override void Up()
        {
			// The doubled backslashes are C# escapes, so SQL receives single backslashes. The
			// values carry no column list, so they must follow the table's column order.
			Sql("insert Dictionary_Lookup values('Back Office System Codes','ProductJson','C:\\NORDEMEX Development\\Applications\\Development\\NORDEMEX.eCommerce\\NORDEMEX.eCommerce.Web\\Content\\SearchJSON\\products.json','','','','22 Jul 2015')");       
			Sql("insert Dictionary_Lookup values('Back Office System Codes','GroupJson','C:\\NORDEMEX Development\\Applications\\Development\\NORDEMEX.eCommerce\\NORDEMEX.eCommerce.Web\\Content\\SearchJSON\\groups.json','','','','22 Jul 2015')");       
			Sql("insert Dictionary_Lookup values('Back Office System Codes','SubGroupJson','C:\\NORDEMEX Development\\Applications\\Development\\NORDEMEX.eCommerce\\NORDEMEX.eCommerce.Web\\Content\\SearchJSON\\subgroups.json','','','','22 Jul 2015')");       
			Sql("insert Dictionary_Lookup values('Back Office System Codes','BrandJson','C:\\NORDEMEX Development\\Applications\\Development\\NORDEMEX.eCommerce\\NORDEMEX.eCommerce.Web\\Content\\SearchJSON\\brands.json','','','','22 Jul 2015')");       
        }
        
        public override void Down()
        {
        }
    }
}

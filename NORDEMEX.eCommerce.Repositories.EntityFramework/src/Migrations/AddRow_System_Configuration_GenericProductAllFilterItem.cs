/*
 * Inserts a GenericProductAllFilterItem row whose column 1 is the text false, which Notes reads as
 * whether the product variation filter is also shown. Down is empty.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRow_System_Configuration_GenericProductAllFilterItem : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert into System_Configuration 
	            (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
	            Values
	            ('GenericProductAllFilterItem','false','1=Dispaly Product Variation filter also  (true/false)',GetDate())");
        }
        
        public override void Down()
        {
        }
    }
}

/*
 * Adds a FeaturedMergeBestSellingProduct row to System_Configuration, with SystemConfigColumn1 '2'
 * and SystemConfigColumn2 'true', both stored as strings.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRow_System_Configuration_FeaturedProductMergeBestSaleItem : DbMigration
    {
        /// <summary>
        /// Nothing is removed first, so a rerun adds a second row of this type. The note ties
        /// column 1 to the featured panels 1 to 3 and column 2 to the active flag.
        /// </summary>
        public override void Up()
        {
            //Add row into Update System_Configuration_FeaturedProductMergeBestSaleItem
	        Sql(@"Insert into System_Configuration 
	            (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
	            Values
	            ('FeaturedMergeBestSellingProduct','2','true','1=Featured Panel 1 to 3, 2=Active',GetDate())");
        }

        public override void Down()
        {
        }
    }
}

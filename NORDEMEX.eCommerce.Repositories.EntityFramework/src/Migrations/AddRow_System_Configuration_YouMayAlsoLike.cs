/*
 * Seeds the WidgetYouMayAlsoLike row of System_Configuration: 'true' shows the widget, '4' is the
 * number of products and '1' is the GroupId of the products it draws from, per Notes.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_YouMayAlsoLike : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert Into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes)
                Values
                ('WidgetYouMayAlsoLike','true','4','1',GETDATE(),
                '1 - Display Widget You May Also Like, 2 - Number of products , 3 - GroupId of YouMayAlsoLike products')");
        }
        
        public override void Down()
        {
        }
    }
}

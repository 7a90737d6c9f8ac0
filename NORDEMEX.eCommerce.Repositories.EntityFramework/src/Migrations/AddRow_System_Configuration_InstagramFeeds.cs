/*
 * Seeds the WidgetInstagram row of System_Configuration; per its Notes text, the four columns hold
 * a display flag ('true'), an access token string, the MediaId of the first image ('1') and the
 * number of media shown ('1').
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_InstagramFeeds : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert Into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,DateTimeStamp,Notes)
                Values
                ('WidgetInstagram','true','YOUR_INSTAGRAM_ACCESS_TOKEN','1','1',GETDATE(),
                '1-Display instagram feeds, 2-Access token , 3-MediaId of first image, 4-No of media to be displayed')");
        }
        
        public override void Down()
        {
        }
    }
}

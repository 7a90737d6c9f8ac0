/*
 * Inserts one KittedProduct configuration row, holding a heading and a message about checking kit
 * stock, through raw SQL when the migration is applied.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_KitProductMessage : DbMigration
    {
        public override void Up()
        {
             // As the Notes value records, column 1 holds the heading and column 2 the message;
             // GETDATE() stamps the row with the server time.
             Sql(@"Insert into System_Configuration (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
                Values
                ('KittedProduct','Kit Product Heading','Content : To check stock for a Kit, please place the kit product in the basket where the stock for the individual stock components will be displayed.','1:Heading, 2: Message Content',GETDATE())");

        }
        
        public override void Down()
        {
        }
    }
}

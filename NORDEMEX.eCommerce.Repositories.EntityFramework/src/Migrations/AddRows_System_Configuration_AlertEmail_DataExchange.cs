namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddRows_System_Configuration_AlertEmail_DataExchange : DbMigration
    {
        public override void Up()
        {
            // Only four columns are set, so the categories, Notes and RoleId stay NULL. Column 2
            // holds a comma-separated address list.
            Sql(@"Insert into System_Configuration
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,DateTimeStamp)
                Values
                ('AlertEmail','DataExchange','first.contact@alerts.example,second.contact@alerts.example',GETDATE())");
        }
        
        public override void Down()
        {
        }
    }
}

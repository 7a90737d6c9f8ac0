/*
 * Registers a Customer Registration form, form id 2004, in configuration with its state Off. It
 * also adds FormId columns to Communications and FormBuilderTableMap.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRows_System_Configuration_FormBuilder : DbMigration
    {
        public override void Up()
        {
			// Notes comes after DateTimeStamp in this column list, and values match by position.
			Sql (@"Insert Into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes)
                Values
                ('FormBuilder','2004','Customer Registration','Off',GETDATE(),
                '1-FormId, 2=Form Heading, 3-On/Off')");
			// Nullable, so existing Communications rows need no value.
			AddColumn("dbo.Communications", "FormId", c => c.Int(nullable: true));
			// Unlike the Communications column, this one is not nullable.
			AddColumn("dbo.FormBuilderTableMap", "FormId", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
        }
    }
}

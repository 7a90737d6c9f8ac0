namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRow_System_Configuration_ProductPageWidgets : DbMigration
    {
        public override void Up()
        {
            Sql(@"INSERT INTO System_Configuration 
	               (SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, DateTimeStamp,Notes) 
                VALUES ('ProductPageWidgets', 'true', 'true', GetDate(), 
		                '1 = Display Recently View Product(true/false), 2 = Display Best Selling Brand Product(true/false)')");
            
        }
        
        public override void Down()
        {
            
        }
    }
}

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRow_System_Configuration_PrintOrderPageConfiguration : DbMigration
    {
        public override void Up()
        {
            Sql(@"INSERT INTO System_Configuration 
	                            (SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, SystemConfigColumn3, DateTimeStamp, Notes)
                        VALUES ('PrintOrderPageConfiguration', 'logo.png', 70, 250, GETDATE(), 
                                '1 = Logo Name(full name with extension), 2 = Logo Height (in pixel), 3 = Logo Width (in pixel)')");
            
        }
        
        public override void Down()
        {
            
        }
    }
}

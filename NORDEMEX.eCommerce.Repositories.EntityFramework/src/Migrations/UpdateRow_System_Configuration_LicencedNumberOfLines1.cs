namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class UpdateRow_System_Configuration_LicencedNumberOfLines1 : DbMigration
    {
        public override void Up()
        {
            Sql(@"UPDATE System_Configuration set SystemConfigColumn2 = null, Notes='1 = Order Limit'
                    where SystemConfigType='LicencedNumberOfLines'");
            
        }
        
        public override void Down()
        {
            
        }
    }
}

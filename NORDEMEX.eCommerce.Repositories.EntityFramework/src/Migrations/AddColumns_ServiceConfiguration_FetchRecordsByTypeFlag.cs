namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddColumns_ServiceConfiguration_FetchRecordsByTypeFlag : DbMigration
    {
        public override void Up()
        {
            Sql(@"ALTER TABLE dbo.Service_Configuration
                    ADD FetchRecordsByTypeFlag NVARCHAR(1) DEFAULT('D'),
                        LastUniqueId NVARCHAR(100) NULL");
            
        }
        
        public override void Down()
        {
            
        }
    }
}

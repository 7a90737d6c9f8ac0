namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Remove_SystemConfiguration_ExportSalesOrderV4 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Remove_SystemConfiguration_ExportSalesOrderV4));

        public override void Up()
        {
            Sql(@"      
                -- change servie type to ExportSalesOrder       
                DELETE Service_Configuration WHERE ServiceName = 'ExportSalesOrderV4'");  
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201809031200053_Remove_SystemConfiguration_ExportSalesOrderV4"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}

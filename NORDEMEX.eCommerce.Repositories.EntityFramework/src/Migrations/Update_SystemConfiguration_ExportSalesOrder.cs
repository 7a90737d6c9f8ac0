namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Update_SystemConfiguration_ExportSalesOrder : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfiguration_ExportSalesOrder));

        public override void Up()
        {
            Sql(@"      
                -- change servie type to ExportSalesOrder       
                UPDATE Service_Configuration SET ServiceType='ExportSalesOrder' WHERE ServiceName like '%ExportSalesOrder%'
                
                -- update current pending exported order data exchange records to ExportSalesOrderV3
                UPDATE Data_Exchange SET ServiceConfigurationId = 
                (SELECT ServiceConfigurationId from Service_Configuration WHERE ServiceName = 'ExportSalesOrderV3')
                 WHERE ServiceConfigurationId =
                (SELECT ServiceConfigurationId from Service_Configuration WHERE ServiceName = 'ExportSalesOrderV2')

                -- delete Service_Configuration for ExportSalesOrderV2
                DELETE FROM Service_Configuration where ServiceName='ExportSalesOrderV2'");  
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201808021200050_Update_SystemConfiguration_ExportSalesOrder"; }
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

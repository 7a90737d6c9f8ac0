namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_Row_Sys_Config_ProductPageWidgets_BestSellingProduct : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_Row_Sys_Config_ProductPageWidgets_BestSellingProduct));

        public override void Up()
        {
            Sql(" If Exists (Select * from System_Configuration \r\n\t\t            where SystemConfigType='ProductPageWidgets' and \r\n\t\t            (SystemConfigColumn5 = '' OR SystemConfigColumn5 IS NULL))\r\n\t\t            Begin\t\t\r\n\t\t\t            Update System_Configuration set\r\n\t\t\t            SystemConfigColumn5='false',\r\n\t\t\t            Notes='1=Display Recently View Product(true/false),'+CHAR(13)+'\r\n\t\t\t\t            2=Display Best Selling Brand Product(true/false),'+CHAR(13)+'\r\n\t\t\t\t            3=Display Upsell Product(true/false),'+CHAR(13)+'\r\n\t\t\t\t            4=Display You may also like(true/false),'+CHAR(13)+'\r\n\t\t\t\t            5=Display Best Selling Product(true/false)',\r\n\t\t\t            DateTimeStamp=GetDate()\r\n\t\t\t\t            Where SystemConfigType='ProductPageWidgets'\r\n\t\t            End");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201804181200244_Update_Row_Sys_Config_ProductPageWidgets_BestSellingProduct"; }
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

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_ProductPageWidgets_UpsellHideShow : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_ProductPageWidgets_UpsellHideShow));

        public override void Up()
        {
            Sql("update System_Configuration set                    \r\n                    SystemConfigColumn5='false',\r\n                    SystemConfigColumn6='false',\r\n                    DateTimeStamp=GETDATE(),\r\n                    Notes = '1 = Display Recently View Product(true/false),'+CHAR(13)+'\r\n                        2 = Display Best Selling Brand Product(true/false),'+CHAR(13)+'\r\n                        3 = RecentlyViewProductCount,'+CHAR(13)+'\r\n                        4 = Single product variation active quantity set to one(true/false),'+CHAR(13)+'\r\n                        5 = Display Upsell Product(true/false)'+CHAR(13)+'\r\n                        6 = Display You may also like(true/false)'\r\n                        where SystemConfigType='ProductPage' and \r\n                        MainCategory='Page Settings' and\r\n                        SubCategory ='Product Detail Page Settings'");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201803071200237_Update_ProductPageWidgets_UpsellHideShow"; }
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

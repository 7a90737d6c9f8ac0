namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Update_SystemConfiguration_MyAccountCategoryDisplay_Notes : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfiguration_MyAccountCategoryDisplay_Notes));

        public override void Up()
        {
            Sql(@"UPDATE System_Configuration
                  SET Notes = 'Data Elements Format :            Show on B2C (true/false) , Show on B2B(true/false)             Example : true,false'+CHAR(13)+
                              '1 - Change User Password'+CHAR(13)+
                              '2 - Change Billing Address'+CHAR(13)+
                              '3 - Change Shipping Address'+CHAR(13)+
                              '4 - Store Credits'+CHAR(13)+
                              '5 - Saved Orders'+CHAR(13)+
                              '6 - View My Orders'+CHAR(13)+
                              '7 - View My Invoices'+CHAR(13)+
                              '8 - View Orders -> Allocation Qty'+CHAR(13)+
                              '9 - View External ERP Orders'+CHAR(13)+
                              '10 - View Account Number', 
                    DateTimeStamp = getdate()
                    WHERE SystemConfigType='My Account Category Display'");        
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201807301200049_Update_SystemConfiguration_MyAccountCategoryDisplay_Notes"; }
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

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Remove_SysConfig_Auth_Net_Surcharge_Only : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Remove_SysConfig_Auth_Net_Surcharge_Only));

        public override void Up()
        {
            Sql(@"update System_Configuration set SystemConfigColumn4 = null,
                        Notes = '1-APILOGINID,'+CHAR(13)+'2-TRANSACTIONKEY,'+CHAR(13)+'3-Mode(Test/Live)'
                         from System_Configuration where SystemConfigType = 'AuthorizeNetPayment'");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201809071200053_Remove_SysConfig_Auth_Net_Surcharge_Only"; }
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

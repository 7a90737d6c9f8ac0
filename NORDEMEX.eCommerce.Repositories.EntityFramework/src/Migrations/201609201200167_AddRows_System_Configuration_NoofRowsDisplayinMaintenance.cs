#pragma warning disable 1591

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class
        AddRows_System_Configuration_NoofRowsDisplayinMaintenance : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRows_System_Configuration_NoofRowsDisplayinMaintenance));

        string IMigrationMetadata.Id
        {
            get { return "201609201200167_AddRows_System_Configuration_NoofRowsDisplayinMaintenance"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public override void Up()
        {

            Sql("Insert into System_Configuration \r\n" +
                "                (SystemConfigType,SystemConfigColumn1,DateTimeStamp,Notes)\r\n" +
                "                Values\r\n" +
                "                ('PagingNoofRowsDisplay','10',GETDATE(),'No of row display in paing admin side maintenance screen, SystemConfigColumn1=10')");
        }
        
        public override void Down()
        {
        }

    }
}
#pragma warning restore 1591

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRow_System_Configuration_RecentlyViewProductCount : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRow_System_Configuration_RecentlyViewProductCount));
        
        string IMigrationMetadata.Id
        {
            get { return "201709051200219_AddRow_System_Configuration_RecentlyViewProductCount"; }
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
            Sql(@"INSERT INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          DateTimeStamp ,
          Notes
        )
VALUES  ( N'RecentlyViewProductCount' ,
          N'4' , 
          GETDATE() ,
          N'1 = Recently view product count'
        )");
        }
        
        public override void Down()
        {
        }
    }
}

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Alter_UserOrderHistoryLineDetails_Alter_Column_Notes : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Alter_UserOrderHistoryLineDetails_Alter_Column_Notes));
        
        string IMigrationMetadata.Id
        {
            get { return "201906241200090_Alter_UserOrderHistoryLineDetails_Alter_Column_Notes"; }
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
            Sql(@"ALTER TABLE User_Order_History_Line_Details ALTER COLUMN Notes NVARCHAR(max);");
        }
        
        public override void Down()
        {
        }
    }
}

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_Table_Price_List_Price_Detail_Columns : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_Table_Price_List_Price_Detail_Columns));
        
        string IMigrationMetadata.Id
        {
            get { return "201804101200247_Update_Table_Price_List_Price_Detail_Columns"; }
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
            Sql(@"ALTER TABLE Price_List ALTER COLUMN Code nvarchar(100) NULL");
            Sql(@"ALTER TABLE Price_Detail ALTER COLUMN GroupCode nvarchar(100) NOT NULL");
        }
        
        public override void Down()
        {
        }
    }
}

using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddColumn_EcommerceControl : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddColumn_EcommerceControl));
        
        string IMigrationMetadata.Id
        {
            get { return "201512071200076_AddColumn_EcommerceControl"; }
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
            Sql("ALTER TABLE dbo.ECommerce_Control ADD DefaultCSSRibbonText nvarchar(100) NULL");
            Sql("ALTER TABLE dbo.ECommerce_Control ADD DefaultMediaId int NOT NULL DEFAULT(1)");
        }
        
        public override void Down()
        {
        }
    }
}

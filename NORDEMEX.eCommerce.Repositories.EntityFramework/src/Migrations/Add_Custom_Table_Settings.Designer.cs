namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_Custom_Table_Settings : System.Data.Entity.Migrations.DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations.Add_Custom_Table_Settings));

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202005051200097_Add_Custom_Table_Settings"; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}

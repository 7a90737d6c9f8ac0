namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Alter_Table_ProductImport_Add_Column : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Alter_Table_ProductImport_Add_Column));
        
        public override void Up()
        {
            Sql(@"IF COL_LENGTH('ProductImport$', 'VisibilityGroup1') IS NULL
                BEGIN
                    ALTER TABLE ProductImport$ 
	                ADD VisibilityGroup1 NVARCHAR(50)
                END

                IF COL_LENGTH('ProductImport$', 'VisibilityGroup2') IS NULL
                BEGIN
                    ALTER TABLE ProductImport$ 
	                ADD VisibilityGroup2 NVARCHAR(50)
                END

                IF COL_LENGTH('ProductImport$', 'VisibilityGroup3') IS NULL
                BEGIN
                    ALTER TABLE ProductImport$ 
	                ADD VisibilityGroup3 NVARCHAR(50)
                END

                IF COL_LENGTH('ProductImport$', 'VisibilityGroup4') IS NULL
                BEGIN
                    ALTER TABLE ProductImport$ 
	                ADD VisibilityGroup4 NVARCHAR(50)
                END

                IF COL_LENGTH('ProductImport$', 'VisibilityGroup5') IS NULL
                BEGIN
                    ALTER TABLE ProductImport$ 
	                ADD VisibilityGroup5 NVARCHAR(50)
                END

                IF COL_LENGTH('ProductImport$', 'Weight') IS NULL
                BEGIN
                    ALTER TABLE ProductImport$ 
	                ADD [Weight] DECIMAL(19,6)
                END");
        }
        
        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201907301200099_Alter_Table_ProductImport_Add_Column"; }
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

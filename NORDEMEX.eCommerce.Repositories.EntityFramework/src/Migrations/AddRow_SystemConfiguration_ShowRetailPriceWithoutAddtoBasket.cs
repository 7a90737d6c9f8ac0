namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    /// <summary>
    /// Adding row in system config table with ShowRetailPriceWithoutAddtoBasket = false and userid = 0
    /// </summary>
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddRow_SystemConfiguration_ShowRetailPriceWithoutAddtoBasket : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRow_SystemConfiguration_ShowRetailPriceWithoutAddtoBasket));

        string IMigrationMetadata.Id
        {
            get { return "201801301200230_AddRow_SystemConfiguration_ShowRetailPriceWithoutAddtoBasket"; }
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
                ( MainCategory,
                  SubCategory, 
                  SystemConfigType,
		          SystemConfigColumn1,
                  SystemConfigColumn2,
		          DateTimeStamp, 
		          Notes,
                  RoleId
	            )
            VALUES  ( 'Pricing Settings',
                      'Configuration',
                      'ShowRetailPriceWithoutAddtoBasket' , 
                      'false' ,
                        0,
                      GETDATE(),
                      N'1 = ShowRetailPriceWithoutAddtoBasket(true/false), 2 = userid for which prices will be displayed',
                      (SELECT RoleId from aspnet_Roles where rolename = 'Administrator')
                    )");
        }
        
        public override void Down()
        {
        }
    }
}

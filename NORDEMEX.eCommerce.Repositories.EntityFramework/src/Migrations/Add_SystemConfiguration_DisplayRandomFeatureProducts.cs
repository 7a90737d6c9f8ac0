namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_SystemConfiguration_DisplayRandomFeatureProducts : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_SystemConfiguration_DisplayRandomFeatureProducts));
        
        string IMigrationMetadata.Id
        {
            get { return "201904191200080_Add_SystemConfiguration_DisplayRandomFeatureProducts"; }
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
            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = N'DisplayRandomFeatureProducts')
BEGIN
    INSERT[dbo].[System_Configuration](
	[MainCategory], 
    [SubCategory], 
    [SystemConfigType], 
    [Notes],
    [SystemConfigColumn1],
    [DateTimeStamp],
    [RoleId]) 
VALUES(
    N'Page Settings',
    N'Home Page Settings', 
    N'Display Random Feature Products',
    N'1 - Display Random Feature Products on Homepage (True/False)',
    N'false',
    GETDATE(),
    (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
END");
        }
        
        public override void Down()
        {
        }
    }
}

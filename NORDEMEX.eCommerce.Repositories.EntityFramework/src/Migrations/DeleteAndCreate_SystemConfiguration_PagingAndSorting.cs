namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class DeleteAndCreate_SystemConfiguration_PagingAndSorting : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DeleteAndCreate_SystemConfiguration_PagingAndSorting));

        public override void Up()
        {
            Sql("DELETE FROM System_Configuration WHERE SystemConfigType \r\n                    IN ('ProductListingDefaultPagingAndSorting',\r\n\t                    'ProductListingPagingAndSorting',\r\n\t                    'PagingAndSorting',\r\n\t                    'ProductListingPageSize')");

            Sql("DECLARE @RoleId NVARCHAR(max)\r\n                    SELECT @RoleId = (SELECT RoleId FROM aspnet_Roles WHERE RoleName = 'Administrator')\r\n\r\n                    IF NOT EXISTS (SELECT * FROM System_Configuration WHERE SystemConfigType='PagingAndSorting')\r\n                    INSERT INTO [dbo].[System_Configuration]\r\n                               ([SystemConfigType]\r\n                               ,[SystemConfigColumn1]\r\n                               ,[SystemConfigColumn2]\r\n                               ,[SystemConfigColumn3]\r\n                               ,[SystemConfigColumn4]\r\n                               ,[DateTimeStamp]\r\n                               ,[Notes]\r\n                               ,[RoleId]\r\n                               ,[MainCategory]\r\n                               ,[SubCategory])\r\n                         VALUES\r\n                               ('PagingAndSorting',\r\n                               '12,24,36,48,100',\r\n                               '12',\r\n                               'PriceLowHigh,PriceHighLow,NameAscending,NameDescending,CodeAscending,CodeDescending',\r\n                               'PriceLowHigh',\r\n                                GETDATE(),\r\n                               '1= PageSize (comma separated values), 2 = Default PageSize, 3 = SortOrder (comma separated values), 4 = Default SortOrder'\r\n                               ,@RoleId\r\n                               ,'Page Settings'\r\n                               ,'Listing Page Settings')");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201803161200239_DeleteAndCreate_SystemConfiguration_PagingAndSorting"; }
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

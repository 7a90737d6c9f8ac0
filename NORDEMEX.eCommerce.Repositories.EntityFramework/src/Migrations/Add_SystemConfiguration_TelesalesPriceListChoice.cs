namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Add_SystemConfiguration_TelesalesPriceListChoice : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_SystemConfiguration_TelesalesPriceListChoice));

        public override void Up()
        {
            Sql(@"IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Choice of Price List')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [DateTimeStamp], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [SystemConfigColumn15],
                [RoleId]) 
                  VALUES(
                N'Tele Sales',
                N'Configuration', 
                N'Choice of Price List',
                N'1 - Allow Operator to select Price List in Telesales Screen (True/False)
2 - Choose from All Price Lists or From a selection (All/Selection)
3 - Selected Prices Lists seperated by comma, eg. PriceList1,PriceList2,PriceList5
4 - Default Selected Price List',
                N'false', 
                N'Selection', 
                N'PriceList1,PriceList2,PriceList5', 
                N'PriceList1', 
                NULL,
                GETDATE(), 
                NULL,
                NULL,
                NULL,
                NULL, 
                NULL,
                NULL,
                NULL, 
                NULL,
                NULL,
                NULL,
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) END");      }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201808221200052_Add_SystemConfiguration_TelesalesPriceListChoice"; }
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

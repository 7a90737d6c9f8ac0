namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    /// <summary>
    /// System config added for configuring calculating supply quantity 
    /// </summary>
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Sys_Config_CalculatePaymentAmountBasedOnSupplyQuantity : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Sys_Config_CalculatePaymentAmountBasedOnSupplyQuantity));

        string IMigrationMetadata.Id
        {
            get { return "201801301200243_Sys_Config_CalculatePaymentAmountBasedOnSupplyQuantity"; }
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
            Sql(@"If Not Exists (Select * from System_Configuration where SystemConfigType = 'OrderConfiguration')
                    Begin 
                    Insert Into System_Configuration (SystemConfigType,MainCategory,SubCategory,SystemConfigColumn1,DateTimeStamp,Notes)
                    Values
                    ('OrderConfiguration','Order Settings','Configuration','false',GetDate(),'1-false '+CHAR(13)+'Credit Card Payment Amount to be based Supply Quantity (true/false)')
                    END");
        }
        
        public override void Down()
        {
        }
    }
}

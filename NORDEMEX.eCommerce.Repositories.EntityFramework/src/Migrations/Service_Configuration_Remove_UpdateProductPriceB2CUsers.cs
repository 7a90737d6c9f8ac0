/*
 * Removes the UpdateProductPriceB2CUsers service configuration along with the data exchange rows,
 * audits and messages linked to it.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Service_Configuration_Remove_UpdateProductPriceB2CUsers : DbMigration
    {
        public override void Up()
        {
            // Child rows go first. Audit and message rows are found only by joining through
            // data_exchange, so they must be deleted while those data_exchange rows still exist.
            Sql(@"DELETE dea FROM Data_Exchange_Audit dea
                  INNER JOIN data_exchange de On de.DataExchangeId=dea.DataExchangeId
                  INNER JOIN Service_Configuration sc ON sc.ServiceConfigurationId=de.ServiceConfigurationId
                  WHERE sc.ServiceName='UpdateProductPriceB2CUsers'");

            Sql(@"DELETE dem FROM Data_Exchange_Message dem
                  INNER JOIN data_exchange de On de.DataExchangeId=dem.DataExchangeId
                  INNER JOIN Service_Configuration sc ON sc.ServiceConfigurationId=de.ServiceConfigurationId
                  WHERE sc.ServiceName='UpdateProductPriceB2CUsers'");

            // The data_exchange rows for the service are deleted after their audits and messages,
            // and before the Service_Configuration row they join to.
            Sql(@"DELETE de FROM data_exchange de
                  INNER JOIN Service_Configuration sc
                  ON sc.ServiceConfigurationId=de.ServiceConfigurationId
                  WHERE sc.ServiceName='UpdateProductPriceB2CUsers'");

            Sql(@"Delete From Service_Configuration where ServiceName='UpdateProductPriceB2CUsers'");
        }
        
        public override void Down()
        {
        }
    }
}

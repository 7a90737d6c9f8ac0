namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Remove_Extra_Service_Configuration : DbMigration
    {
        /// <summary>
        /// Each chain deletes child rows first: audit and message rows, then data exchanges, then
        /// the service configurations. Each subquery then still finds its parent rows, and no
        /// reference blocks the next delete.
        /// </summary>
        public override void Up()
        {
            // The same chain runs twice: once for the four SapB1 import services and once for
            // ExportSalesOrderV4. A service with no exchanges deletes nothing at the child levels.
            Sql(@"delete from Data_Exchange_Audit where DataExchangeId in 
                (select DataExchangeId from Data_Exchange where ServiceConfigurationId IN 
                (select ServiceConfigurationId from Service_Configuration where 
                (ServiceName ='ImportPriceLists' OR ServiceName ='ImportPriceListV3' OR 
                ServiceName ='ImportUserAddressesV2' or ServiceName ='ImportUsersV2'
                ) and ServiceType='SapB1'))

                delete from Data_Exchange_Message where DataExchangeId in 
                (select DataExchangeId from Data_Exchange where ServiceConfigurationId IN 
                (select ServiceConfigurationId from Service_Configuration where 
                (ServiceName ='ImportPriceLists' OR ServiceName ='ImportPriceListV3' OR 
                ServiceName ='ImportUserAddressesV2' or ServiceName ='ImportUsersV2'
                ) and ServiceType='SapB1'))

                delete from Data_Exchange where ServiceConfigurationId IN 
                (select ServiceConfigurationId from Service_Configuration where 
                (ServiceName ='ImportPriceLists' OR ServiceName ='ImportPriceListV3' OR 
                ServiceName ='ImportUserAddressesV2' or ServiceName ='ImportUsersV2'
                ) and ServiceType='SapB1')

                delete from Service_Configuration where 
                (ServiceName ='ImportPriceLists' OR ServiceName ='ImportPriceListV3' OR 
                ServiceName ='ImportUserAddressesV2' or ServiceName ='ImportUsersV2'
                ) and ServiceType='SapB1'

                delete from Data_Exchange_Audit where DataExchangeId in 
                (select DataExchangeId from Data_Exchange where ServiceConfigurationId IN 
                (select ServiceConfigurationId from Service_Configuration where 
                ServiceName ='ExportSalesOrderV4' and ServiceType='ExportSalesOrder'))

                delete from Data_Exchange_Message where DataExchangeId in 
                (select DataExchangeId from Data_Exchange where ServiceConfigurationId IN 
                (select ServiceConfigurationId from Service_Configuration where 
                ServiceName ='ExportSalesOrderV4' and ServiceType='ExportSalesOrder'))

                delete from Data_Exchange where ServiceConfigurationId IN 
                (select ServiceConfigurationId from Service_Configuration where 
                ServiceName ='ExportSalesOrderV4' and ServiceType='ExportSalesOrder')

                delete from Service_Configuration where ServiceName ='ExportSalesOrderV4' 
                and ServiceType='ExportSalesOrder'");
        }
        
        /// <summary>
        /// Empty, so the deleted rows are not restored on rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}

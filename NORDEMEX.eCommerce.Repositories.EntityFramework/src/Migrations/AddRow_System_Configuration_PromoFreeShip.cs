/*
 * Resets the PromoFreeShippingRules configuration to a single rule, for the United Kingdom with
 * service code SHIPSTANDARD. Each rule is one System_Configuration row, with the country name in
 * SystemConfigColumn1 and the service code in SystemConfigColumn2. More countries or codes
 * therefore mean more rows, not more columns.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRow_System_Configuration_PromoFreeShip : DbMigration
    {
        /// <summary>
        /// The delete runs first, so any earlier rules of this type are replaced rather than kept
        /// beside the new one. A rerun still leaves one PromoFreeShippingRules row. Columns 3 to 8
        /// get empty strings and columns 9 to 15 get NULL.
        /// </summary>
        public override void Up()
        {
            //Add row into [System_Configuration].[PromoFreeShippingRules]
            Sql("DELETE FROM dbo.System_Configuration WHERE SystemConfigType='PromoFreeShippingRules'");

            // Update or insert new row into [System_Configuration].PromoFreeShippingRules where SystemConfigColumn1 = Country Name and SystemConfigColumn2 = ServiceCode
            Sql(@"INSERT INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          SystemConfigColumn2 ,
          SystemConfigColumn3 ,
          SystemConfigColumn4 ,
          SystemConfigColumn5 ,
          DateTimeStamp ,
          SystemConfigColumn6 ,
          SystemConfigColumn7 ,
          SystemConfigColumn8 ,
          SystemConfigColumn9 ,
          SystemConfigColumn10 ,
          SystemConfigColumn11 ,
          SystemConfigColumn12 ,
          SystemConfigColumn13 ,
          SystemConfigColumn14 ,
          SystemConfigColumn15 ,
          Notes
        )
VALUES  ( N'PromoFreeShippingRules' ,
          N'United Kingdom' , 
          N'SHIPSTANDARD' , 
          N'' , 
          N'' ,
          N'' ,
          GETDATE() ,
          N'' , 
          N'' , 
          N'' , 
          NULL, 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          N'Promotion Free Shipping, 1=Country Name , 2=ServiceCode. Create new record for each country, shipping code'  
        )");
        }

        public override void Down()
        {
        }
    }
}

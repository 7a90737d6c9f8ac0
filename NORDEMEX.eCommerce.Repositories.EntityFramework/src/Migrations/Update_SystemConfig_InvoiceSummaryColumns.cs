/*
 * Sets column 12 of the Invoice Summary Column Display row in System_Configuration to true. It
 * rewrites the row's Notes to describe twelve columns, ending with ADLOrderNo.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Update_SystemConfig_InvoiceSummaryColumns : DbMigration
    {
        public override void Up()
        {
            // Nothing happens when the row is absent; no row is created. Each Notes entry maps a
            // column number to a source field and its caption, separated by CHAR(13). Entry 11
            // also carries the IsDisplayed true/false marker.
            Sql(@"IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'Invoice Summary Column Display')
                BEGIN
	                UPDATE System_Configuration SET
                        SystemConfigColumn12 = 'true',
	                    DateTimeStamp = GETDATE(),
	                    ReleaseVersion = '6.6.0',
	                    SetupOnSite = 0,
	                    Notes = '1-ADLDate (Date)' + CHAR(13) + '2-ASDType (Type)' + CHAR(13) + '3-ADLDocNo (Document)' + CHAR(13) + '4-ASDIdentity (Id)' + CHAR(13) + '5-ADLRef (Reference)' + CHAR(13) + '6-ADLDueDate (Due Date)' + CHAR(13) + '7-ADCOutstanding (Owing)' + CHAR(13) + '8-Image' + CHAR(13) + '9-ADCGoods (Goods)' + CHAR(13) + '10-ADCVat (VAT)' + CHAR(13) + '11-ADCAmountCur (Total)  [IsDisplayed (true/false)]' + CHAR(13) + '12-ADLOrderNo (Order)'
                    WHERE SystemConfigType = 'Invoice Summary Column Display'
                END");
        }
        
        public override void Down()
        {
        }
    }
}

/*
 * Resets the System_Configuration row that controls which invoice summary columns show on the My
 * Account page. Up deletes every row of that type and then inserts one fresh row, so running it
 * again still leaves a single row. Down does nothing.
 */
using System;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Alter_SystemConfig_MyAccounInvoiceColumn : DbMigration
    {
        public override void Up()
        {
            // Deleting first keeps the insert below from adding a duplicate row.
            Sql(@"DELETE FROM System_Configuration
              WHERE SystemConfigType = N'Invoice Summary Column Display'");
            // The Notes text maps positions 1 to 11 to invoice fields, so SystemConfigColumn1 to
            // 11 are all 'true' and 12 to 15 are NULL. Columns 6 to 11 come after DateTimeStamp in
            // this list. RoleId is looked up by the Administrator role name and is NULL if no such
            // role exists.
            Sql(@"INSERT[dbo].[System_Configuration]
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
                N'Page Settings',
                N'My Account Page', 
                N'Invoice Summary Column Display',
                N'1-ADLDate (Date) , 2-ASDType (Type) , 3-ADLDocNo (Document), 4-ASDIdentity (Id) ,5-ADLRef (Reference), 6-ADLDueDate (Due Date), 7-ADCOutstanding (Owing), 8-Image, 9-ADCGoods (Goods), 10-ADCVat (VAT), 11-ADCAmountCur (Total)  [IsDisplayed (true/false)]',
                N'true', 
                N'true',
                N'true', 
                N'true',
                N'true',
                GETDATE(), 
                N'true',
                N'true',
                N'true',
                N'true',
                N'true',
                N'true',
                NULL, 
                NULL,
                NULL,
                NULL,(SELECT RoleId from aspnet_Roles where rolename = 'Administrator'))");                           
        }

        public override void Down()
        {
        }
    }
}

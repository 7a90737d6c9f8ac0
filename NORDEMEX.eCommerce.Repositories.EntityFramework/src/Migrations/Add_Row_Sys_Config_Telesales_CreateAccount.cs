/*
 * Seeds one System_Configuration row of type CreateAccountTelesales with default values, and its
 * Notes say what columns one to five mean.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class Add_Row_Sys_Config_Telesales_CreateAccount : DbMigration
    {
        public override void Up()
        {
            // The IF NOT EXISTS guard means a rerun inserts nothing once a row of this type
            // exists. Values follow the Notes key: columns 1–3 are empty, 4 (Sales Rep) is 0 and 5
            // (Customer Type) is Trade. RoleId comes from a subquery on the Consultant role; it
            // yields NULL if that role is absent, and the insert fails if several roles share the
            // name.
            Sql(@"IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'CreateAccountTelesales')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([SystemConfigType]
                ,[SystemConfigColumn1]
                ,[SystemConfigColumn2]
                ,[SystemConfigColumn3]
                ,[SystemConfigColumn4]
                ,[SystemConfigColumn5]
                ,[DateTimeStamp]                
                ,[Notes]
                ,[RoleId]
                ,[MainCategory]
                ,[SubCategory])
            VALUES
                ( N'CreateAccountTelesales'
                ,'','','',0,'Trade',GETDATE()                            
                ,'1=Default Notes, 2=Price List, 3=Payment Profile, 4=Sales Rep (UserId), 5=Customer Type(Trade,Retail)'
                , (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')
                ,'ERP System Setup'
                ,'Telesales Create Account Defaults') END");
        }
        
        public override void Down()
        {
        }
    }
}

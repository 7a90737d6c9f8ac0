namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_SystemConfig_MyAccounInvoiceColumn : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_SystemConfig_MyAccounInvoiceColumn));

        public override void Up()
        {
            Sql("IF Not EXISTS(SELECT 1 FROM System_Configuration\r\n              WHERE SystemConfigType = N'Invoice Summary Column Display')\r\n                BEGIN\r\n                INSERT[dbo].[System_Configuration]\r\n                ([MainCategory], \r\n                [SubCategory], \r\n                [SystemConfigType], \r\n                [Notes],\r\n                [SystemConfigColumn1],\r\n                [SystemConfigColumn2], \r\n                [SystemConfigColumn3], \r\n                [SystemConfigColumn4],\r\n                [SystemConfigColumn5], \r\n                [DateTimeStamp], \r\n                [SystemConfigColumn6], \r\n                [SystemConfigColumn7], \r\n                [SystemConfigColumn8], \r\n                [SystemConfigColumn9],\r\n                [SystemConfigColumn10], \r\n                [SystemConfigColumn11],\r\n                [SystemConfigColumn12],\r\n                [SystemConfigColumn13], \r\n                [SystemConfigColumn14],\r\n                [SystemConfigColumn15],\r\n                [RoleId]) \r\n                  VALUES(\r\n                N'Page Settings',\r\n                N'My Account Page', \r\n                N'Invoice Summary Column Display',\r\n                N'1-ADLDate (Date) , 2-ASDType (Type) , 3-ADLDocNo (Document), 4-ASDIdentity (Id) ,5-ADLRef (Reference), 6-ADLDueDate (Due Date), 7-ADCOutstanding (Owing), 8-Image [IsDisplayed (true/false)]',\r\n                N'true', \r\n                N'true',\r\n                N'true', \r\n                N'true',\r\n                N'true',\r\n                GETDATE(), \r\n                N'true',\r\n                N'true',\r\n                N'true',\r\n                NULL, \r\n                NULL,\r\n                NULL,\r\n                NULL, \r\n                NULL,\r\n                NULL,\r\n                NULL,\r\n                (SELECT RoleId from aspnet_Roles where rolename = 'Administrator')) END");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201806251200257_Add_SystemConfig_MyAccounInvoiceColumn"; }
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

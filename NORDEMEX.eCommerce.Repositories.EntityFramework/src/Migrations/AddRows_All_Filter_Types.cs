/*
 * Seeds the All_Filter_Types lookup table with seven filter descriptions when this migration is
 * applied. Entity Framework applies migrations in Id order, so this runs after the
 * description-widening migration. Each row gets FilterSearchMethod 0 and the database server's
 * current time as its stamp.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddRows_All_Filter_Types : DbMigration
    {
        public override void Up()
        {
            // Each insert is a separate statement that supplies only these three columns. Nothing
            // checks for existing descriptions, so running Up again would add a second copy of
            // every row.
            Sql("INSERT INTO dbo.All_Filter_Types( FilterTypeDesc,FilterSearchMethod,DateTimeStamp) VALUES ('Type',0,GETDATE())");
            Sql("INSERT INTO dbo.All_Filter_Types( FilterTypeDesc,FilterSearchMethod,DateTimeStamp) VALUES ('Weight/Volume',0,GETDATE())");
            Sql("INSERT INTO dbo.All_Filter_Types( FilterTypeDesc,FilterSearchMethod,DateTimeStamp) VALUES ('Size', 0,GETDATE())");
            Sql("INSERT INTO dbo.All_Filter_Types( FilterTypeDesc,FilterSearchMethod,DateTimeStamp) VALUES ('Flavour',0,GETDATE())");
            Sql("INSERT INTO dbo.All_Filter_Types( FilterTypeDesc,FilterSearchMethod,DateTimeStamp) VALUES ('Material',0,GETDATE())");
            Sql("INSERT INTO dbo.All_Filter_Types( FilterTypeDesc,FilterSearchMethod,DateTimeStamp) VALUES ('Special Diet',0,GETDATE())");
            Sql("INSERT INTO dbo.All_Filter_Types( FilterTypeDesc,FilterSearchMethod,DateTimeStamp) VALUES ('Life Stage',0,GETDATE())");
        }
        
        public override void Down()
        {
             
        }
    }
}

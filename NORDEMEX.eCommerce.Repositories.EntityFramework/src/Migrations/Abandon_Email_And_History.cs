/*
 * Registers a SendAbandonEmail service under NORDEMEXTasks in Service_Configuration and creates
 * two tables. Abandon_Email holds a cart number with its customer code, branch number, status and
 * target email. Abandon_Email_History logs send attempts against an AbandonId. Up runs the insert
 * first and then creates the tables, and Down reverses none of it.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Abandon_Email_And_History : DbMigration
    {
        public override void Up()
        {
            // The inserted row is enabled, purges after 14 days and runs every 120 minutes with
            // IntervalHours left NULL, and both timestamps start at the current server time. No
            // existence check guards the insert, so running this SQL again adds a second
            // SendAbandonEmail row.
            Sql(@"Insert into Service_Configuration(ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,IntervalHours,Alert)
                Values ('NORDEMEXTasks','SendAbandonEmail',1,14,GetDate(),1,GetDate(),0,120,'I',NULL,0)");


            // UpdatedDateTime falls back to the server time through GetDate() when an insert
            // leaves it out. The primary key gets the explicit name PK_AbandonId.
            CreateTable(
                "dbo.Abandon_Email",
                c => new
                    {
                        AbandonId = c.Int(nullable: false, identity: true),
                        CustomerCode = c.String(nullable: false, maxLength: 10),
                        BranchNumber = c.String(nullable: false, maxLength: 3),
                        CartNumber = c.Int(nullable: false),
                        Status = c.Int(nullable: false),
                        Email = c.String(nullable: false, maxLength: 250),
                        UpdatedDateTime = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(c => c.AbandonId, name: "PK_AbandonId");
            
            // AbandonId here is a plain int with no foreign key declared, so the database does not
            // tie history rows to Abandon_Email. LogMessageForFailure is required, so it needs a
            // value even when EmailSent is true.
            CreateTable(
                "dbo.Abandon_Email_History",
                c => new
                    {
                        AbandonHistoryId = c.Int(nullable: false, identity: true),
                        AbandonId = c.Int(nullable: false),
                        EmailSent = c.Boolean(nullable: false),
                        LogMessageForFailure = c.String(nullable: false),
                        UpdatedDateTime = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(c => c.AbandonHistoryId, name: "PK_AbandonHistoryId");
        }
        
        public override void Down()
        {
        }
    }
}

/*
 * Creates the Data_Exchange_Message table, keyed by an identity MessageId, where each row holds
 * request and response text for a DataExchangeId; CopyMessages_To_Data_Exchange_Message, whose Id
 * sorts right after this one, fills it from Data_Exchange.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    //This Migration class creates Data_Exchange_Message Table
    public partial class AddTable_Data_Exchange_Message : DbMigration
    {
        public override void Up()
        {
            // DataExchangeId is required but no foreign key is declared, so nothing here ties it
            // to a Data_Exchange row; both message columns are nullable and unbounded.
            CreateTable(
                "Data_Exchange_Message",
                c => new
                    {
                        MessageId = c.Int(nullable: false, identity: true),
                        DataExchangeId = c.Int(nullable: false),
                        RequestMessage = c.String(),
                        ResponseMessage = c.String(),
                    })
                .PrimaryKey(t => t.MessageId, name: "PK_MessageId");
            
        }
        
        public override void Down()
        {
        }
    }
}

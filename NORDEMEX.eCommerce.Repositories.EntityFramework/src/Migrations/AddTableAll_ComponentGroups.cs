/*
 * Creates the All_ComponentGroups table when the migrator applies this step. The Id and target
 * model come from the generated partial half of this class.
 */
using System;
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddTableAll_ComponentGroups : DbMigration
    {
        /// <summary>
        /// Builds a table with an identity key and a named primary key constraint. Every text
        /// column is required and length-capped, and ABCSequence holds exactly one character at
        /// most.
        /// </summary>
        public override void Up()
        {
            // CreateDate is filled by the server through GetDate() when an insert leaves it out.
            CreateTable(
                "dbo.All_ComponentGroups",
                c => new
                    {
                        ABCGroupID = c.Int(nullable: false, identity: true),
                        ABCGroupName = c.String(nullable: false, maxLength: 10),
                        ABCGroupDescription = c.String(nullable: false, maxLength: 50),
                        ABCSequence = c.String(nullable: false, maxLength: 1),
                        CreateDate = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.ABCGroupID, name: "PK_All_ComponentGroups");
            
        }
        
        /// <summary>
        /// Empty, so reverting past this step leaves the table and its rows in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}

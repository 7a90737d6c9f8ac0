/*
 * Creates the Customer_Media table, where each row links a ParentId to a ChildId and carries a
 * required description of up to 250 characters, a sort order and the date it was added.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddTable_CustomerMedia : DbMigration
    {
        public override void Up()
        {
            // CustomerMediaId is an identity column, and the key is named PK_CustomerMediaId; the
            // final true argument makes it clustered.
            CreateTable(
                "Customer_Media",
                c => new
                    {
                        CustomerMediaId = c.Int(nullable: false, identity: true),
                        ParentId = c.Int(nullable: false),
                        ChildId = c.Int(nullable: false),
                        Description = c.String(nullable: false, maxLength: 250),
                        SortOrder = c.Int(nullable: false),
                        DateAdded = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.CustomerMediaId, "PK_CustomerMediaId", true);
        }
        
        public override void Down()
        {
        }
    }
}

/*
 * Creates SubGroup_SortOrder, which stores an integer sort position for a sub-group within a
 * group.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Table_SubGroup_SortOrder : DbMigration
    {
        public override void Up()
        {
            // Both foreign keys are required, so each row must point at an existing All_Groups row
            // and an existing All_SubGroups row. No unique constraint covers GroupId with
            // SubGroupId, so the same pair can appear more than once. IsDeleted is an int that
            // defaults to 0, and DateTimeStamp defaults to the server's GetDate() at insert.
            CreateTable(
                "dbo.SubGroup_SortOrder",
                c => new
                    {
                        SubGroupSortId = c.Int(nullable: false, identity: true),
                        GroupId = c.Int(nullable: false),
                        SubGroupId = c.Int(nullable: false),
                        SortOrder = c.Int(nullable: false),
                        IsDeleted = c.Int(nullable: false, defaultValue: 0),
                        DateTimeStamp = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.SubGroupSortId, name: "PK_SubGroupSortId")
                .ForeignKey("dbo.All_Groups", t => t.GroupId, name: "FK_SubGroup_SortOrder_All_Groups")
                .ForeignKey("dbo.All_SubGroups", t => t.SubGroupId, name: "FK_SubGroup_SortOrder_All_SubGroups");
            
        }
        
        public override void Down()
        {
        }
    }
}

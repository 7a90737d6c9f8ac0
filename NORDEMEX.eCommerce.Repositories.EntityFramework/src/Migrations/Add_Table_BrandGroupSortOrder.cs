namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_Table_BrandGroupSortOrder : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.BrandGroup_SortOrder",
                c => new
                    {
                        BrandGroupSortId = c.Int(nullable: false, identity: true),
                        GroupId = c.Int(nullable: false),
                        SortOrderNumber = c.Int(nullable: false),
                        BrandId = c.Int(nullable: false),
                        DateTimeStamp = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.BrandGroupSortId, "PK_BrandGroupSortId");
            
            AddForeignKey("dbo.BrandGroup_SortOrder", "GroupId", "dbo.All_Groups", "GroupId", false,"FK_BrandGroup_SortOrder_All_Groups");
            Sql(@"DECLARE @GroupId int , @BrandId int;
                DECLARE BrandGroupSortOrder_cursor CURSOR FOR
                SELECT DISTINCT PL.GroupId, PD.BrandId
                FROM Product_Detail(NOLOCK) PD
                JOIN Product_Links(NOLOCK) PL ON PL.ProductDetailId = PD.ProductDetailId
                JOIN Product_Generic(NOLOCK) PG ON PG.ProductGenericId = PD.ProductGenericId
                WHERE PD.ProductDetailActiveFlag = 'Y' AND PD.ProductDetailAvailableForSaleFlag = 'Y'

                OPEN BrandGroupSortOrder_cursor

                FETCH NEXT FROM BrandGroupSortOrder_cursor
                INTO @GroupId, @BrandId

                WHILE @@FETCH_STATUS = 0
                    BEGIN

                        IF NOT EXISTS(SELECT 1 FROM BrandGroup_SortOrder WHERE

                        BrandId = @BrandId AND GroupId = @GroupId)

                        BEGIN

                        insert into BrandGroup_SortOrder
                        (brandId, GroupId, SortOrderNumber, datetimestamp)

                        values(@BrandId, @GroupId, 1, GETDATE())

                    End
                        FETCH NEXT FROM BrandGroupSortOrder_cursor

                        INTO @GroupId, @BrandId
                    END
                CLOSE BrandGroupSortOrder_cursor;
            DEALLOCATE BrandGroupSortOrder_cursor; ");
        }

        public override void Down()
        {
        }
    }
}

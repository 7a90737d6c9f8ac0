/*
 * Upgrades the database schema for media support and can roll it back. Up adds image-size and
 * resize settings to Ecommerce_Control and fills them in, adds media id columns to the brand,
 * goods-category, group and subgroup tables, creates the MediaLibrarys table and renames
 * Product_Images to Product_Media. Down reverses each of these steps.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class MediaChanges : DbMigration
    {
        public override void Up()
        {
            // The five settings columns must exist before the UPDATE below can write to them, so
            // these calls have to stay ahead of it.
            AddColumn("dbo.Ecommerce_Control", "BrandImgSize_S", c => c.Int(nullable: false));
            AddColumn("dbo.Ecommerce_Control", "BrandImgSize_M", c => c.Int(nullable: false));
            AddColumn("dbo.Ecommerce_Control", "BrandImgSize_L", c => c.Int(nullable: false));
            AddColumn("dbo.Ecommerce_Control", "BrandImgSize_XL", c => c.Int(nullable: false));
            AddColumn("dbo.Ecommerce_Control", "ResizeBy", c => c.String(nullable: false, maxLength: 10));

            // There is no WHERE clause, so every existing row gets the sizes S=100, M=200, L=300,
            // XL=400 and ResizeBy 'Width'. The 'Width' value fits within the 10-character limit
            // set on ResizeBy.
            Sql(@"UPDATE dbo.Ecommerce_Control set BrandImgSize_S =100, BrandImgSize_M = 200, BrandImgSize_L =300, BrandImgSize_XL =400,ResizeBy ='Width'");

            
            // These media id columns are plain non-nullable ints. This migration creates no
            // foreign key from them to MediaLibrarys.MediaId.
            AddColumn("dbo.All_Brands", "BrandMediaId", c => c.Int(nullable: false));
            AddColumn("dbo.All_Brands", "BrandDefaultFolderMediaID", c => c.Int(nullable: false));
            AddColumn("dbo.All_Type_of_Goods_Categories", "TypeofGoodsMediaId", c => c.Int(nullable: false));
            AddColumn("dbo.All_Type_of_Goods_Categories", "TypeofGoodsDefaultFolderMediaId", c => c.Int(nullable: false));
            // MediaId is an identity column and the table's only key, so the database assigns each
            // new row's id.
            CreateTable(
                "dbo.MediaLibrarys",
                c => new
                    {
                        MediaId = c.Int(nullable: false, identity: true),
                        IsFolder = c.String(nullable: false, maxLength: 10),
                        Title = c.String(),
                        Name = c.String(maxLength: 50),
                        FileName = c.String(maxLength: 50),
                        FileExtension = c.String(maxLength: 50),
                        MediaType = c.Int(nullable: false),
                        Tags = c.String(maxLength: 50),
                        CategoryOne = c.String(maxLength: 50),
                        CategoryTwo = c.String(maxLength: 50),
                        CategoryThree = c.String(maxLength: 50),
                        ImgAltTxt = c.Int(nullable: false),
                        ImgLongAltTxt = c.Int(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                        UpdatedOn = c.DateTime(nullable: false),
                        NonSPMedia = c.Boolean(nullable: false),
                        Media = c.String(),
                        Thumbnail = c.String(),
                        CurrentUserName = c.String(),
                    })
                .PrimaryKey(t => t.MediaId);
            
            // The group and subgroup tables get the same pair of media id columns as brands and
            // goods categories.
            AddColumn("dbo.All_Groups", "GroupMediaId", c => c.Int(nullable: false));
            AddColumn("dbo.All_Groups", "GroupDefaultFolderMediaId", c => c.Int(nullable: false));
            AddColumn("dbo.All_SubGroups", "SubGroupMediaId", c => c.Int(nullable: false));
            AddColumn("dbo.All_SubGroups", "SubGroupDefaultFolderMediaId", c => c.Int(nullable: false));


            // sp_rename is SQL Server's rename procedure. Code that reads the table must use the
            // new name Product_Media once this has run.
            Sql(@"exec sp_rename 'Product_Images','Product_Media'");

        }
        
        public override void Down()
        {
            // Dropping these columns deletes the values stored in them. Running Down and then Up
            // again resets the settings to the defaults written by the UPDATE in Up.
            DropColumn("dbo.Ecommerce_Control", "BrandImgSize_S");
            DropColumn("dbo.Ecommerce_Control", "BrandImgSize_M");
            DropColumn("dbo.Ecommerce_Control", "BrandImgSize_L");
            DropColumn("dbo.Ecommerce_Control", "BrandImgSize_XL");
            DropColumn("dbo.Ecommerce_Control", "ResizeBy");
            DropColumn("dbo.All_Brands", "BrandMediaId");
            DropColumn("dbo.All_Brands", "BrandDefaultFolderMediaID");
            DropColumn("dbo.All_Type_of_Goods_Categories", "TypeofGoodsMediaId");
            DropColumn("dbo.All_Type_of_Goods_Categories", "TypeofGoodsDefaultFolderMediaId");
            DropTable("dbo.MediaLibrarys");
            DropColumn("dbo.All_Groups", "GroupMediaId");
            DropColumn("dbo.All_Groups", "GroupDefaultFolderMediaId");
            DropColumn("dbo.All_SubGroups", "SubGroupMediaId");
            DropColumn("dbo.All_SubGroups", "SubGroupDefaultFolderMediaId");
            
            // This renames the table back to Product_Images, which reverses the last step of Up.
            Sql(@"exec sp_rename 'Product_Media','Product_Images'");
        }
    }
}

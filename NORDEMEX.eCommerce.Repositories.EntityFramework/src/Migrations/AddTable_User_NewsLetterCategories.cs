namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;

    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddTable_User_NewsLetterCategories : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(AddTable_User_NewsLetterCategories));
        
        string IMigrationMetadata.Id
        {
            get { return "201510120704547_AddTable_User_NewsLetterCategories"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Down()
        {
            this.DropForeignKey("dbo.User_NewsLetterCategorys", "TypeOfGoods_NewsLetterCategorys");
            this.DropForeignKey("dbo.User_NewsLetterCategorys", "Users_NewsLetterCategorys");
            this.DropIndex("dbo.User_NewsLetterCategorys", new[] { "TypeofGoodsId" });
            this.DropIndex("dbo.User_NewsLetterCategorys", new[] { "UserId" });
            this.DropTable("dbo.User_NewsLetterCategorys");
        }
        
        public override void Up()
        {
            this.CreateTable(
                "dbo.User_NewsLetterCategorys",
                c => new
                    {
                        UserCategoryId = c.Int(nullable: false, identity: true),
                        UserId = c.Int(nullable: false),
                        TypeofGoodsId = c.Int(nullable: false),
                        LastUpdate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.UserCategoryId, "XPKUser_NewsLetterCategorys")
                .ForeignKey("dbo.Users", t => t.UserId, cascadeDelete: true, name: "Users_NewsLetterCategorys")
                .ForeignKey("dbo.All_Type_of_Goods_Categories", t => t.TypeofGoodsId, cascadeDelete: true, name: "TypeOfGoods_NewsLetterCategorys")
                .Index(t => t.UserId)
                .Index(t => t.TypeofGoodsId);
        }
    }
}

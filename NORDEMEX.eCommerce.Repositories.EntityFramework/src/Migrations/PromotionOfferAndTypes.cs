using System.Data.Entity.Migrations;
 
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class PromotionOfferAndTypes : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(PromotionOfferAndTypes));
        
        public override void Up()
        {
            Sql("Insert into Promotion_Type(Code,Description,DateTimeStamp) Values('A','All Products',GetDate())");
            Sql("Insert into Promotion_Offer_Type(Code,Description,DateTimeStamp) Values('V','Discount Value',GetDate())");
            Sql("Update Promotion_Offer_Type set Description='Discount %'where Code='D'");
        }
        
        public override void Down()
        {
            Sql("Delete from Promotion_Type  where Code='A'");
            Sql("Delete from Promotion_Offer_Type where Code='V'");
            Sql("Update Promotion_Offer_Type set Description='Special Discount'where Code='D'");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201523101200060_PromotionOfferAndTypes"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}

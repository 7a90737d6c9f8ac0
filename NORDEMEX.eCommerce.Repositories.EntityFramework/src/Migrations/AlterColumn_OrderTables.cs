namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AlterColumn_OrderTables : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AlterColumn_OrderTables));
        
        string IMigrationMetadata.Id
        {
            get { return "201806041200243_AlterColumn_OrderTables"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            Sql(@"ALTER TABLE User_Order_History_Header_Details
                    ALTER COLUMN BODocNumber NVARCHAR(15) NULL");

            Sql(@"ALTER TABLE User_Order_History_Line_Details
                    ALTER COLUMN BODocNumber NVARCHAR(15) NULL");

            Sql(@"ALTER TABLE User_Order_Basket_Header_Details
                    ALTER COLUMN BODocNumber NVARCHAR(15) NULL");

            Sql(@"ALTER TABLE User_Order_Basket_Line_Details
                    ALTER COLUMN BODocNumber NVARCHAR(15) NULL");
        }
        
        public override void Down()
        {
        }
    }
}

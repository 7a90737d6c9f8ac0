namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Columns_Product_Detail : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Columns_Product_Detail));

        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'CreationDate' 
                AND Object_ID = Object_ID(N'dbo.Product_Detail'))
                BEGIN
                    ALTER TABLE Product_Detail
	                ADD CreationDate DATETIME NULL
                END");
            Sql("UPDATE Product_Detail set CreationDate = DateTimeStamp");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "202009111200112_Add_Columns_Product_Detail"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}

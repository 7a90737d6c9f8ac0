namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Add_Required_Field_Product_Build_OptionGroup : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Required_Field_Product_Build_OptionGroup));

        public override void Up()
        {
            AddColumn("dbo.Product_Build_OptionGroup", "Required", c => c.Boolean(nullable: false, defaultValue: false));
            Sql("Update Product_Build_OptionGroup SET Required=0");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201808201200051_Add_Required_Field_Product_Build_OptionGroup"; }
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

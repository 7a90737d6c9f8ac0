namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Drop_Column_Ecommerce_Control_DefaultShippingCalculationType : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF EXISTS(SELECT 1 FROM sys.columns 
                  WHERE Name = N'DefaultShippingCalculationType'
                  AND Object_ID = Object_ID(N'ECommerce_Control'))
                BEGIN
                    ALTER TABLE ECommerce_Control DROP Column DefaultShippingCalculationType
                END");
            
        }
        
        public override void Down()
        {
            
        }
    }
}

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_Order_Series_FutureOrder : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT 1 FROM Order_Series WHERE OrderType = 10)
                BEGIN
	                Insert into Order_Series
                    (OrderType,SeriesNumber,DateTimeStamp) 
                    Values(10,
                    (select SeriesNumber from Order_Series where
                    OrderType = 1),GETDATE())
                END");
        }
        
        public override void Down()
        {
        }
    }
}

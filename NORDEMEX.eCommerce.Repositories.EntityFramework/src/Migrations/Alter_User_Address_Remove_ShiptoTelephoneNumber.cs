namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Alter_User_Address_Remove_ShiptoTelephoneNumber : DbMigration
    {
        public override void Up()
        {
            Sql(@"UPDATE User_Addresses
                    SET ShipToTelephone = ShipToTelephoneNumber");

            Sql(@"IF EXISTS (SELECT 1 FROM
		                    INFORMATION_SCHEMA.COLUMNS WHERE  TABLE_NAME = 'User_Addresses'
                            AND COLUMN_NAME = 'ShipToTelephoneNumber'
                            AND TABLE_SCHEMA='DBO')
                BEGIN
                    ALTER TABLE User_Addresses
                    DROP COLUMN ShipToTelephoneNumber
                END");
        }
        
        public override void Down()
        {
        }
    }
}

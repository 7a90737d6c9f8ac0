namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Column_User_Address_ShipDirectToOtherCompanies_Behalf : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(Add_Column_User_Address_ShipDirectToOtherCompanies_Behalf));
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201805251200037_Add_Column_User_Address_ShipDirectToOtherCompanies_Behalf"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            base.Sql(@"IF Not EXISTS(SELECT 1 FROM sys.columns 
              WHERE Name = N'ShipToCompany'
              AND Object_ID = Object_ID(N'User_Addresses'))
                BEGIN
                    Alter table User_Addresses
	                Add ShipToCompany nvarchar(250)

	                EXEC sp_executesql
                        N'Update User_Addresses set ShipToCompany = Users.UserCompanyName from Users 
		                where User_Addresses.UserId = Users.UserId and User_Addresses.DeliveryCode=''ShipTo'''	
                END");
            base.Sql(@"IF Not EXISTS(SELECT 1 FROM sys.columns 
              WHERE Name = N'ShipToContact'
              AND Object_ID = Object_ID(N'User_Addresses'))
                BEGIN
                    Alter table User_Addresses
	                Add ShipToContact nvarchar(250)
                END");
            base.Sql(@"IF Not EXISTS(SELECT 1 FROM sys.columns 
              WHERE Name = N'ShipToTelephone'
              AND Object_ID = Object_ID(N'User_Addresses'))
                BEGIN
                    Alter table User_Addresses
	                Add ShipToTelephone nvarchar(250)
                END");
            base.Sql(@"IF Not EXISTS(SELECT 1 FROM sys.columns 
              WHERE Name = N'ShipToAddressActive'
              AND Object_ID = Object_ID(N'User_Addresses'))
                    BEGIN
                        Alter table User_Addresses
	                    Add ShipToAddressActive Bit NULL

	                    EXEC sp_executesql
                            N'Update User_Addresses set ShipToAddressActive = 1 from Users 
		                    where User_Addresses.DeliveryCode=''ShipTo'''
                    END");
        }
        
        public override void Down()
        {
        }
    }
}

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class UpdateTables_For_Resellers : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(UpdateTables_For_Resellers));
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201803121200238_UpdateTables_For_Resellers"; }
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
            base.Sql(@"IF (EXISTS (SELECT * 
                 FROM INFORMATION_SCHEMA.TABLES  WHERE 
                 TABLE_NAME = 'Resellers'))
                BEGIN
                    DELETE FROM Resellers

	                DROP TABLE Resellers
                END");
            this.CreateTable(
                "dbo.Resellers",
                c => new
                    {
                        ResellerId = c.Int(nullable: false, identity: true),
                        ResellerName = c.String(maxLength: 250, unicode: false),
                        ResellerWelcome = c.String(storeType: "ntext"),
                        ResellerDescription = c.String(storeType: "ntext"),
                        AccountId = c.Int(),
                        MediaId = c.Int(),
                        ResellerStatusId = c.String(maxLength: 250, unicode: false),
                        SortOrder = c.Int(),
                        DateCreated = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(c => c.ResellerId, clustered: true, name: "PK_ResellerId");
            
            this.AddForeignKey("dbo.Resellers", "AccountId", "dbo.Accounts", "AccountId");
            this.AddForeignKey("dbo.Resellers", "MediaId", "dbo.MediaLibrarys", "MediaId");
            base.Sql(@"IF (EXISTS (SELECT * 
                 FROM INFORMATION_SCHEMA.TABLES  WHERE 
                 TABLE_NAME = 'Reseller_Address'))
                    BEGIN
	                    DROP TABLE Reseller_Address
                    END");
            this.CreateTable(
                "dbo.Reseller_Address",
                c => new
                    {
                        ResellerAddressId = c.Int(nullable: false, identity: true),
                        AccountId = c.Int(),
                        AddressId = c.Int(),
                        DateCreated = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.ResellerAddressId, clustered: true, name: "PK_ResellerAddressId");
            
            this.AddForeignKey("dbo.Reseller_Address", "AccountId", "dbo.Accounts", "AccountId");
            this.AddForeignKey("dbo.Reseller_Address", "AddressId", "dbo.User_Addresses", "AddressId");
            base.Sql(@"IF Not EXISTS(SELECT * FROM sys.columns
                WHERE Name = N'Latitude' AND OBJECT_ID = OBJECT_ID(N'User_Addresses'))
                BEGIN
                ALTER TABLE dbo.User_Addresses ADD Latitude decimal(9,6);
                END");
            base.Sql(@"IF Not EXISTS(SELECT * FROM sys.columns
                    WHERE Name = N'Longitude' AND OBJECT_ID = OBJECT_ID(N'User_Addresses'))
                    BEGIN
                    ALTER TABLE dbo.User_Addresses ADD Longitude decimal(9,6);
                    END");
        }
        
        public override void Down()
        {
        }
    }
}

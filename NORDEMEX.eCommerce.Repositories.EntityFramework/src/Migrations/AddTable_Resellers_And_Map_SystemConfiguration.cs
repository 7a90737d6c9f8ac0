/*
 * Creates the Resellers table, links three of its columns to the brand, media library and country
 * tables, and seeds a GoogleMaps row in System_Configuration. Up runs these steps in order, and
 * the table must exist before its foreign keys are added.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddTable_Resellers_And_Map_SystemConfiguration : DbMigration
    {
        public override void Up()
        {
            // ResellerId is an identity key named PK_ResellerId. BranchNumber, AddressLine1,
            // TownCity and PostCode are required. Longitude and Latitude use precision 9 and scale
            // 6, so 51.509865 fits, and they have no default, so every insert must supply them.
            // Active defaults to true and DateTimeStamp to GetDate(). LogoId and
            // VehicleApplicationId get no foreign key below.
            CreateTable(
                "dbo.Resellers",
                c => new
                    {
                        ResellerId = c.Int(nullable: false, identity: true),
                        BranchNumber = c.String(nullable: false, maxLength: 100),
                        Name = c.String(maxLength: 200),
                        CompanyNumber = c.String(maxLength: 100),
                        VATNumber = c.String(maxLength: 20),
                        LogoId = c.Int(),
                        MediaId = c.Int(),
                        VehicleApplicationId = c.Int(),
                        CompanyName = c.String(maxLength: 150),
                        TradingName = c.String(maxLength: 150),
                        BrandId = c.Int(),
                        AddressLine1 = c.String(nullable: false, maxLength: 255),
                        AddressLine2 = c.String(maxLength: 255),
                        AddressLine3 = c.String(maxLength: 255),
                        TownCity = c.String(nullable: false, maxLength: 150),
                        LocalArea = c.String(maxLength: 150),
                        CountryId = c.Int(),
                        PostCode = c.String(nullable: false, maxLength: 20),
                        PrimaryContactNumber = c.String(maxLength: 20),
                        SecondaryContactNumber = c.String(maxLength: 20),
                        FaxNumber = c.String(maxLength: 20),
                        EmailAddress = c.String(maxLength: 150),
                        WebAddress = c.String(maxLength: 150),
                        Longitude = c.Decimal(nullable: false, precision: 9, scale: 6),
                        Latitude = c.Decimal(nullable: false, precision: 9, scale: 6),
                        Active = c.Boolean(nullable: false, defaultValue: true),
                        DateTimeStamp = c.DateTime(nullable: false, defaultValueSql: "GetDate()"),
                    })
                .PrimaryKey(t => t.ResellerId, name: "PK_ResellerId");
            
            // Each of these keys joins a nullable Resellers column to the same-named column of the
            // principal table, so a reseller may have no brand, media or country.
            AddForeignKey("dbo.Resellers", "BrandId", "dbo.All_Brands", "BrandId");
            AddForeignKey("dbo.Resellers", "MediaId", "dbo.MediaLibrarys", "MediaId");
            AddForeignKey("dbo.Resellers", "CountryId", "dbo.All_Countries", "CountryId");
            // The guard matches on type, MainCategory and SubCategory together. Columns 1 to 5
            // then hold, as Notes records, a show-map flag starting at false, an API key, a
            // default latitude, a default longitude and a marker image path.
            Sql(
            @"If Not Exists (Select * from System_Configuration where SystemConfigType='GoogleMaps' and MainCategory='3rd Party Integrations' and  SubCategory= 'Google Map API')
                    Begin
	                   Insert Into System_Configuration 
		                        (SystemConfigType,
		                        MainCategory,
		                        SubCategory,
		                        SystemConfigColumn1,
		                        SystemConfigColumn2,
		                        SystemConfigColumn3,
		                        SystemConfigColumn4,
		                        SystemConfigColumn5,
		                        DateTimeStamp,Notes)
                        Values ('GoogleMaps',
		                        '3rd Party Integrations',
		                        'Google Map API',
		                        'false',
		                        'YOUR_GOOGLE_MAPS_API_KEY',
		                        '51.509865','-0.118092',
		                        '/All_Media/map_pointer_small.png',
		                        GETDATE(),
		                        '1=show map or not (true/false), 2=google maps api key, 3=default latitude, 4=default longitude,5=media path')
                    End");

        }
        
        /// <summary>
        /// Down issues no operations, so rolling back leaves the Resellers table and the GoogleMaps
        /// row in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}

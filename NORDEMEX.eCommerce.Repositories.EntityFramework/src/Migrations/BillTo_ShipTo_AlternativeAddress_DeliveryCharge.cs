using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class BillTo_ShipTo_AlternativeAddress_DeliveryCharge : DbMigration, IMigrationMetadata
    {
        string IMigrationMetadata.Id
        {
            get { return "201908211200102_BillTo_ShipTo_AlternativeAddress_DeliveryCharge"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(BillTo_ShipTo_AlternativeAddress_DeliveryCharge));

        public override void Up()
        {
            //Create new columns on DeliveryCharge Table
            Sql(@"IF COL_LENGTH('DeliveryCharge', 'BillToDeliveryCharge') IS NULL
                BEGIN
                    ALTER TABLE DeliveryCharge 
	                ADD BillToDeliveryCharge DECIMAL(28,2) NOT NULL CONSTRAINT DF_DeliveryCharge_BillToDeliveryCharge DEFAULT 0
                END

                IF COL_LENGTH('DeliveryCharge', 'ShipToDeliveryCharge') IS NULL
                BEGIN
                    ALTER TABLE DeliveryCharge 
	                ADD ShipToDeliveryCharge DECIMAL(28,2) NOT NULL CONSTRAINT DF_DeliveryCharge_ShipToDeliveryCharge DEFAULT 0
                END

                IF COL_LENGTH('DeliveryCharge', 'AlternativeDeliveryCharge') IS NULL
                BEGIN
                    ALTER TABLE DeliveryCharge 
	                ADD AlternativeDeliveryCharge DECIMAL(28,2) NOT NULL CONSTRAINT DF_DeliveryCharge_AlternativeDeliveryCharge DEFAULT 0
                END

                IF COL_LENGTH('DeliveryCharge', 'CollectionAddressDeliveryCharge') IS NULL
                BEGIN
                    ALTER TABLE DeliveryCharge 
	                ADD CollectionAddressDeliveryCharge DECIMAL(28,2) NOT NULL CONSTRAINT DF_DeliveryCharge_CollectionAddressDeliveryCharge DEFAULT 0
                END");


            //Update the new columns with old column value.
            Sql(@"IF COL_LENGTH('dbo.DeliveryCharge', 'DeliveryCharge') IS NOT NULL
                BEGIN
	                EXEC('Update DeliveryCharge Set BillToDeliveryCharge = DeliveryCharge, ShipToDeliveryCharge = DeliveryCharge, AlternativeDeliveryCharge = DeliveryCharge')
                END");


            //Drop DeliveryCharge column
            Sql(@"IF COL_LENGTH('DeliveryCharge', 'DeliveryCharge') IS NOT NULL
                BEGIN
	                ALTER TABLE DeliveryCharge
	                DROP COLUMN DeliveryCharge
                END");


            //Create new columns on PostCodeGroups Table
            Sql(@"IF COL_LENGTH('PostCodeGroups', 'BillToSurcharge') IS NULL
                BEGIN
                    ALTER TABLE PostCodeGroups 
	                ADD BillToSurcharge DECIMAL(28,2) NOT NULL CONSTRAINT DF_PostCodeGroups_BillToSurcharge DEFAULT 0
                END

                IF COL_LENGTH('PostCodeGroups', 'ShipToSurcharge') IS NULL
                BEGIN
                    ALTER TABLE PostCodeGroups 
	                ADD ShipToSurcharge DECIMAL(28,2) NOT NULL CONSTRAINT DF_PostCodeGroups_ShipToSurcharge DEFAULT 0
                END

                IF COL_LENGTH('PostCodeGroups', 'AlternativeSurcharge') IS NULL
                BEGIN
                    ALTER TABLE PostCodeGroups 
	                ADD AlternativeSurcharge DECIMAL(28,2) NOT NULL CONSTRAINT DF_PostCodeGroups_AlternativeSurcharge DEFAULT 0
                END

                IF COL_LENGTH('PostCodeGroups', 'CollectionAddressSurcharge') IS NULL
                BEGIN
                    ALTER TABLE PostCodeGroups 
	                ADD CollectionAddressSurcharge DECIMAL(28,2) NOT NULL CONSTRAINT DF_PostCodeGroups_CollectionAddressSurcharge DEFAULT 0
                END");


            //Update the new columns with old column value.
            Sql(@"IF COL_LENGTH('PostCodeGroups', 'Surcharge') IS NOT NULL
                BEGIN	                 
	                EXEC('UPDATE PostCodeGroups SET BillToSurcharge = Surcharge, ShipToSurcharge = Surcharge, AlternativeSurcharge = Surcharge')
                END");


            //Drop Default Constraint on Surcharge Column
            Sql(@"DECLARE @ConstraintName NVARCHAR(200)
                  SELECT  @ConstraintName = Name
                  FROM    SYS.DEFAULT_CONSTRAINTS
                  WHERE   PARENT_OBJECT_ID = OBJECT_ID('dbo.PostCodeGroups')
                          AND PARENT_COLUMN_ID = ( SELECT column_id
                                                   FROM   sys.columns
                                                   WHERE  NAME = N'Surcharge'
                                                          AND object_id = OBJECT_ID(N'dbo.PostCodeGroups')
                                                 )
                  IF @ConstraintName IS NOT NULL
                      EXEC('ALTER TABLE dbo.PostCodeGroups DROP CONSTRAINT ' + @ConstraintName)");


            //Drop Surcharge column
            Sql(@"IF COL_LENGTH('PostCodeGroups', 'Surcharge') IS NOT NULL
                BEGIN
	                ALTER TABLE PostCodeGroups
	                DROP COLUMN Surcharge
                END");


            //Create new columns on All_Countries Table
            Sql(@"IF COL_LENGTH('All_Countries', 'BillToSurcharge') IS NULL
                BEGIN
                    ALTER TABLE All_Countries 
	                ADD BillToSurcharge DECIMAL(28,2) NOT NULL CONSTRAINT DF_All_Countries_BillToSurcharge DEFAULT 0
                END

                IF COL_LENGTH('All_Countries', 'ShipToSurcharge') IS NULL
                BEGIN
                    ALTER TABLE All_Countries 
	                ADD ShipToSurcharge DECIMAL(28,2) NOT NULL CONSTRAINT DF_All_Countries_ShipToSurcharge DEFAULT 0
                END

                IF COL_LENGTH('All_Countries', 'AlternativeSurcharge') IS NULL
                BEGIN
                    ALTER TABLE All_Countries 
	                ADD AlternativeSurcharge DECIMAL(28,2) NOT NULL CONSTRAINT DF_All_Countries_AlternativeSurcharge DEFAULT 0
                END

                IF COL_LENGTH('All_Countries', 'CollectionAddressSurcharge') IS NULL
                BEGIN
                    ALTER TABLE All_Countries 
	                ADD CollectionAddressSurcharge DECIMAL(28,2) NOT NULL CONSTRAINT DF_All_Countries_CollectionAddressSurcharge DEFAULT 0
                END");


            //Update the new columns with old column value.
            Sql(@"IF COL_LENGTH('All_Countries', 'ShippingSurCharge') IS NOT NULL
                BEGIN
	                EXEC('Update All_Countries set BillToSurcharge = ShippingSurCharge, ShipToSurcharge = ShippingSurCharge, AlternativeSurcharge = ShippingSurCharge')
                END");


            //Drop column ShippingSurCharge from AllCountries table 
            Sql(@"IF COL_LENGTH('All_Countries', 'ShippingSurCharge') IS NOT NULL
                BEGIN
	                ALTER TABLE All_Countries
	                DROP COLUMN ShippingSurCharge
                END");
        }
        
        public override void Down()
        {

        }
    }
}

/*
 * Creates dbo.DeliverySurcharge if it is absent. Each row ties one Services entry to one
 * PostCodeGroups entry and carries four required flags choosing which address kinds get the
 * surcharge.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Add_Table_DeliverySurcharge : DbMigration
    {
        public override void Up()
        {
            // Only the table's existence is checked, so an existing DeliverySurcharge table is
            // left as it is, whatever its columns. Services.ServiceId and
            // PostCodeGroups.PostCodeGroupId must already exist for the foreign keys to be
            // created. DeliverySurchargeId starts at 1 and steps by 1.
            Sql(@"IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES 
	                WHERE TABLE_SCHEMA = 'dbo' 
	                AND  TABLE_NAME = 'DeliverySurcharge')
                BEGIN
                    CREATE TABLE [dbo].[DeliverySurcharge](
	                DeliverySurchargeId INT IDENTITY(1,1) NOT NULL,
	                ServiceId INT NOT NULL,
	                PostCodeGroupId INT NOT NULL, 
	                ApplyBillToSurcharge BIT NOT NULL,
	                ApplyShipToSurcharge BIT NOT NULL,
	                ApplyAlternativeSurcharge BIT NOT NULL,
	                ApplyCollectionAddressSurcharge BIT NOT NULL

                    CONSTRAINT [PK_DeliverySurcharge] PRIMARY KEY ([DeliverySurchargeId] ASC),
	                CONSTRAINT FK_DeliverySurcharge_Services FOREIGN KEY (ServiceId) REFERENCES Services(ServiceId),
	                CONSTRAINT FK_DeliverySurcharge_PostCodeGroups FOREIGN KEY (PostCodeGroupId) REFERENCES PostCodeGroups(PostCodeGroupId))
                END");
        }

        public override void Down()
        {
        }
    }
}

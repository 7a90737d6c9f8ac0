/*
 * Drops Users.PromoDefault and adds nullable PromoDefaultUserId and PromoOverridePrice to
 * Accounts. It links PromoDefaultUserId to Users and sets PromoOverridePrice to 1 on every
 * account.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Column_PromoStandards : DbMigration
    {
        public override void Up()
        {
            Sql(@"ALTER TABLE Users DROP COLUMN PromoDefault");

            Sql(@"ALTER TABLE Accounts ADD PromoDefaultUserId Int NULL");
            Sql(@"ALTER TABLE Accounts ADD PromoOverridePrice Int NULL");

            // After this, any non-null PromoDefaultUserId must match an existing Users.UserId.
            Sql(@"ALTER TABLE Accounts
                ADD CONSTRAINT FK_Accounts_UserId
                FOREIGN KEY (PromoDefaultUserId) REFERENCES Users(UserId);");

            Sql(@"Update Accounts Set PromoOverridePrice=1");
        }
        
        public override void Down()
        {
        }
    }
}

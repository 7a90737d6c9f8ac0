/*
 * Sets column 13 of the BasicSiteSettings row in System_Configuration to false. It rewrites the
 * row's Notes to list thirteen numbered settings, ending with the B2B flag for showing products
 * without login.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Config_DisplayProductsWithoutLogin : DbMigration
    {
        public override void Up()
        {
            // There is no existence check: with no BasicSiteSettings row the UPDATE changes
            // nothing, and a rerun writes the same values again. Unlike the other notes, these
            // items are not separated by line breaks.
            Sql(@"UPDATE System_Configuration
                  SET
                  ReleaseVersion = '6.6.0_DEV',
                  SetupOnSite = 0,
                  SystemConfigColumn13='false',
                  Notes ='1 - SitePhysicalPath2 - SiteTitle3 - HostName (ex : webshop.example)4 - DefaultLanguage5 - IsB2CAvailable (true/false)6 - VisibilityGroup (true/false)7 - PVCustomerTypeId (if VisibilityGroup is true, when logged out this customer products will be displayed)8 - UseAmendOrder (true/false)9 - IsProductVariationsActive (true/false)10 - ActivePaymentGateWay11 - IISLogPath 12 - BranchNumber 13 - For B2B site, Display products without login (true/false)'
                  where SystemConfigType ='BasicSiteSettings'");
        }
        
        public override void Down()
        {
        }
    }
}

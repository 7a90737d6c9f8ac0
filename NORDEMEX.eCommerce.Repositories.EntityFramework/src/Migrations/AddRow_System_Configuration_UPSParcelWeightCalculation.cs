namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// Add Row in System Configuration for configuration of UPS API Parcel Weight calculation.
    /// This row includes default configurations for UPS API Parcel Weight calculation.
    /// </summary>
    public partial class AddRow_System_Configuration_UPSParcelWeightCalculation : DbMigration
    {
        public override void Up()
        {
            // Default row leaves the feature set to 'false', with placeholder credentials to be
            // replaced per installation.
            Sql(@"Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,SystemConfigColumn5,SystemConfigColumn6,SystemConfigColumn7,SystemConfigColumn8)
                Values('UPSParcelWeightCalculation','false','50','LBS','false','https://wwwcie.ups.com/webservices/Rate','username','password','AccessLicenseNumber')");
        }
        
        /// <summary>
        /// Empty, so the configuration row survives rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}

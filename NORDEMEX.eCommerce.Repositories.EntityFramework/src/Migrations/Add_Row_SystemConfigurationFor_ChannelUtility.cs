/*
 * Inserts one System_Configuration row of type ChannelUtility, filling eleven generic columns with
 * placeholder values and storing in Notes a legend of what each column means.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_Row_SystemConfigurationFor_ChannelUtility : DbMigration
    {
        public override void Up()
        {
            // No existence check guards this, so rerunning the script yields a second
            // ChannelUtility row. Per the legend, SystemConfigColumn7 is the B2C flag ('false'
            // here) and SystemConfigColumn8 the visibility id, which must be 0 when B2C is false,
            // as the seeded '0' is. Notes needs the column added by
            // SystemConfiguration_AddColumnNotes, whose Id sorts earlier.
            Sql(@"Insert into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
                 SystemConfigColumn4,SystemConfigColumn5,SystemConfigColumn6,
                 SystemConfigColumn7,SystemConfigColumn8,SystemConfigColumn9,SystemConfigColumn10,
                 SystemConfigColumn11,DateTimeStamp,Notes)
                Values
                ('ChannelUtility',
                'demomerchant',
                'demouser',
                'PASSWORD_PLACEHOLDER',
                'API_KEY_PLACEHOLDER',
                'http://shop.example/',
                'NORDEMEX Store',
                'false',
                '0',
                '33368',
                '109',
                '136',
                GETDATE(),
               'Please add configuration values like below : , 
                SystemConfigColumn1 = Merchant Name,
                SystemConfigColumn2 = User Name,
                SystemConfigColumn3 = Password,
                SystemConfigColumn4 = API Key,
                SystemConfigColumn5 = Website URL,
                SystemConfigColumn6 = Store Name,
                SystemConfigColumn7 = B2C (should be true if site is B2C),
                SystemConfigColumn8 = VisibilityId (should be visibilityId if B2C true , should be 0 if B2C false),
                SystemConfigColumn9 = DeliveryChargeId,
                SystemConfigColumn10 = Amazon SubscriptionId,
                SystemConfigColumn11 = Ebay SubscriptionId,')");
        }
        
        public override void Down()
        {
        }
    }
}

/*
 * Replaces the ChannelUtility configuration with one System_Configuration row. The row holds
 * merchant name, user name, password, API key, website URL, store name and several numeric ids.
 * The column layout is spelled out in the row's own Notes text.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Update_System_Configuration_ChannelUtitity : DbMigration
    {
        /// <summary>
        /// Every ChannelUtility row is deleted before the insert, so one row of that type remains
        /// after any number of runs. Columns 7 to 11 get the id values '6', '7', '33368', '109' and
        /// '136', all stored as strings. Column 12 and the columns after it stay NULL.
        /// </summary>
        public override void Up()
        {
            //Add row Update System_Configuration_ChannelUtitity
            Sql("Delete from [System_Configuration] where [SystemConfigType]='ChannelUtility'");

            // Update or insert new row into [System_Configuration].[ChannelUtility]
            Sql(@"INSERT [dbo].[System_Configuration](
            [SystemConfigType],
            [SystemConfigColumn1], [SystemConfigColumn2],
            [SystemConfigColumn3], [SystemConfigColumn4],
            [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6],
            [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9],
            [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13],
            [SystemConfigColumn14], [SystemConfigColumn15], [Notes])
            VALUES(N'ChannelUtility', N'demomerchant', N'demomerchant', N'PASSWORD_PLACEHOLDER', N'API_KEY_PLACEHOLDER', N'http://wsp.example/', GETDATE(), N'NORDEMEX STORE', N'6', N'7', N'33368', N'109', N'136', NULL, NULL, NULL, NULL, N'Please add configuration values like below : 
            SystemConfigColumn1 = Merchant Name,
            SystemConfigColumn2 = User Name,
            SystemConfigColumn3 = Password,
            SystemConfigColumn4 = API Key,
            SystemConfigColumn5 = Website URL,
            SystemConfigColumn6 = Store Name,
            SystemConfigColumn7 = Amazon VisibiltyId,
            SystemConfigColumn8 = Ebay VisibilityId,
            SystemConfigColumn9 = DeliveryChargeId,
            SystemConfigColumn10 = Amazon SubscriptionId,
            SystemConfigColumn11 = Ebay SubscriptionId
            SystemConfigColumn12 = StockValue')");
        }

        public override void Down()
        {
        }
    }
}

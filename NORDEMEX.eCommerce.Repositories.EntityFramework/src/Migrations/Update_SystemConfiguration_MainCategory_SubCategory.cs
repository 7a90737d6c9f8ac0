/*
 * Moves several System_Configuration rows into their proper MainCategory and SubCategory and
 * renames one SystemConfigType. It then deletes rows from a fixed list of types that have no
 * categories at all.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Update_SystemConfiguration_MainCategory_SubCategory : DbMigration
    {
        public override void Up()
        {
            // Each UPDATE matches on SystemConfigType alone, so every row of that type moves,
            // whatever categories it had before. The sixth statement also renames 'Display Random
            // Feature Products' to 'DisplayRandomFeatureProducts' while it moves the row.
            Sql(
                @"UPDATE System_Configuration SET MainCategory = 'Page Settings', SubCategory = 'My Account Page' WHERE SystemConfigType = 'MyAccountPageWidgets'
                UPDATE System_Configuration SET MainCategory = 'Field Sales', SubCategory = 'Configuration' WHERE SystemConfigType = 'FieldSalesConfiguration'
                UPDATE System_Configuration SET MainCategory = 'Pricing and Promotions Settings', SubCategory = 'Configuration' WHERE SystemConfigType = 'PriceConfiguration'
                UPDATE System_Configuration SET MainCategory = 'Pricing and Promotions Settings', SubCategory = 'Configuration' WHERE SystemConfigType = 'CreatePriceConfiguration'
                UPDATE System_Configuration SET MainCategory = 'Page Settings', SubCategory = 'Product Detail Page Settings' WHERE SystemConfigType = 'AddtoBasketOutOfStock'
                UPDATE System_Configuration SET MainCategory = 'Page Settings', SubCategory = 'Home Page Settings', SystemConfigType = 'DisplayRandomFeatureProducts' WHERE SystemConfigType = 'Display Random Feature Products'
                UPDATE System_Configuration SET MainCategory = 'ERP System Setup', SubCategory = 'Assign SapB1 Discount Codes' WHERE SystemConfigType = 'Assign SapB1 Discount Codes'"
                );

            // The order matters here. A row just renamed to DisplayRandomFeatureProducts now has
            // categories and survives, while an older DisplayRandomFeatureProducts row with both
            // categories NULL is deleted. Listed types with either category set are kept.
            Sql(
                @"DELETE FROM System_Configuration 
                WHERE SystemConfigType IN ('BasketPageConfiguration', 'CalculatePaymentAmountBasedOnSupplyQuantity', 'ReplaceZeroPrices',
                    'UseStickyNavigationMenu', 'ListingDisplayOptions', 'VoucherFreeShippingRules', 'DisplayRandomFeatureProducts') 
                AND SubCategory IS NULL 
                AND MainCategory IS NULL"
            );
        }
        
        /// <summary>
        /// Down is empty, so neither the moves, the rename nor the deletions are undone.
        /// </summary>
        public override void Down()
        {
        }
    }
}

/*
 * Creates the Product_Customer_Price table, which holds price breakdown rows keyed by account,
 * product detail and product ids, and then adds foreign keys from it to Product_Detail and
 * Accounts. The whole script, GO separators included, goes to Sql as one string in Up, and Down is
 * empty.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Create_Table_Product_Customer_Price : DbMigration
    {
        /// <summary>
        /// The primary key is a clustered IDENTITY column starting at 1 and stepping by 1, so
        /// inserts never supply ProductCustomerPriceId.
        /// </summary>
        public override void Up()
        {
            // Every price and percentage column is decimal(28,2) and NOT NULL, so each insert must
            // supply all of them, and HasPricePromotion holds a single Y or N. For example,
            // SalesPriceExVat 10.00 plus VatAmount 2.00 gives SalesPriceIncVat 12.00. Buying at 60
            // and selling at 100 gives a PORPercentage of (100 - 60) / 100 x 100 = 40.
            Sql(@"CREATE TABLE [dbo].[Product_Customer_Price](
	                [ProductCustomerPriceId] [int] IDENTITY(1,1) NOT NULL,
	                [AccountId] [int] NOT NULL,
	                [ProductDetailId] [int] NOT NULL,
	                [ProductBOId] [int] NOT NULL,
	                [ProductDetailTaxCodeLookupId] [int] NOT NULL, /* Tax Code Lookup */
	                [InitialPriceExVat] [decimal](28, 2) NOT NULL, /* Price on Product Record */
	                [InitialPriceIncVat] [decimal](28, 2) NOT NULL, /* Price on Product Record */
	                [PriceListPriceExVat] [decimal](28, 2) NOT NULL, /* Pricelist Price excluding Vat */
	                [PriceListPriceIncVat] [decimal](28, 2) NOT NULL, /* Calculated Pricelist Price including Vat */
	                [SalesPriceExVat] [decimal](28, 2) NOT NULL, /* Either Price or Calcualated Price less PROMOTIONAL Discounts */
	                [SalesPriceIncVat] [decimal](28, 2) NOT NULL,  /* NetPrice + VatAmount */
	                [DiscountPercentage] [decimal](28, 2) NOT NULL, /* Promotional Discount% */
                    [DiscountAmount] [decimal](28, 2) NOT NULL, /* Promotion Discount Amount */
                    [VatPercentage] [decimal](28, 2) NOT NULL, /* Vat Percentage */
                    [VatAmount] [decimal](28, 2) NOT NULL,/* Vat Amount */
	                [RRPIncVat] [decimal](28, 2) NOT NULL, /* Recommended Retail Price including Vat */
                    [HasPricePromotion] char(1) NOT NULL, /* Price Promotion applies for this customer Y/N*/
                    [PORPercentage] [decimal](28, 2) NOT NULL, /* Profit on return - buy for X, sell for Y, Y - X = Z, Z/Y x 100 = profit on return */
                    CONSTRAINT [PK_Product_Customer_Price] PRIMARY KEY CLUSTERED 
                (
	                [ProductCustomerPriceId] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                GO
                ALTER TABLE [dbo].[Product_Customer_Price]  WITH CHECK ADD  CONSTRAINT [FK_Product_Customer_Price_Product_Detail] FOREIGN KEY([ProductDetailId])
                REFERENCES [dbo].[Product_Detail] ([ProductDetailId])
                GO

                ALTER TABLE [dbo].[Product_Customer_Price] CHECK CONSTRAINT [FK_Product_Customer_Price_Product_Detail]
                GO

                ALTER TABLE [dbo].[Product_Customer_Price]  WITH CHECK ADD  CONSTRAINT [FK_Product_Customer_Price_Accounts] FOREIGN KEY([AccountId])
                REFERENCES [dbo].[Accounts] ([AccountId])
                GO

                ALTER TABLE [dbo].[Product_Customer_Price] CHECK CONSTRAINT [FK_Product_Customer_Price_Accounts]
                GO

                ALTER TABLE [dbo].[Product_Customer_Price]  WITH CHECK ADD  CONSTRAINT [FK_Product_Customer_Price_Product_BackOfficeLinks] FOREIGN KEY([ProductDetailId])
                REFERENCES [dbo].[Product_Detail] ([ProductDetailId])
                GO

                ALTER TABLE [dbo].[Product_Customer_Price] CHECK CONSTRAINT [FK_Product_Customer_Price_Product_Detail]
                GO");
        }
        
        /// <summary>
        /// Down does nothing, so migrating below this step leaves the table and its keys in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}

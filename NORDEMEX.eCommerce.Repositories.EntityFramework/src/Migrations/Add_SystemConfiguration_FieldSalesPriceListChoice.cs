/*
 * Adds the field-sales price-list choice row as one verbatim T-SQL batch. The batch inserts only
 * when no row of that type exists, so a rerun leaves an existing row and its edited values alone.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_SystemConfiguration_FieldSalesPriceListChoice : DbMigration
    {
        public override void Up()
        {
            // The four used columns follow the Notes. Column 1 'false' keeps operators from
            // choosing a price list. Column 2 'Selection' limits the choice to the comma-separated
            // list in column 3. Column 4 'PriceList1' is the default and is one of the names in
            // that list. Columns 5 to 15 stay NULL. Line breaks inside the verbatim Notes literal
            // are stored in the row as written. RoleId comes from a subquery for the Consultant
            // role, which must match at most one row.
            Sql(@"IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Field Sales Choice of Price List')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [DateTimeStamp], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [SystemConfigColumn15],
                [RoleId]) 
                  VALUES(
                N'Field Sales',
                N'Configuration', 
                N'Field Sales Choice of Price List',
                N'1 - Allow Operator to select Price List in fieldsales Screen (True/False)
2 - Choose from All Price Lists or From a selection (All/Selection)
3 - Selected Prices Lists seperated by comma, eg. PriceList1,PriceList2,PriceList5
4 - Default Selected Price List',
                N'false', 
                N'Selection', 
                N'PriceList1,PriceList2,PriceList5', 
                N'PriceList1', 
                NULL,
                GETDATE(), 
                NULL,
                NULL,
                NULL,
                NULL, 
                NULL,
                NULL,
                NULL, 
                NULL,
                NULL,
                NULL,
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) END");
        }
        
        public override void Down()
        {
        }
    }
}

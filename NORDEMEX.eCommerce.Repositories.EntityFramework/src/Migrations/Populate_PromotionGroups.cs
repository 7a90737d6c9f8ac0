/*
 * Rebuilds the promotion customer groups: B2CPromo for retail users with UserTypeFlag R, and
 * B2BPromo for trade users with UserTypeFlag T. Old links to either group are removed first. Each
 * group is then created only if missing, and finally every matching user is linked through
 * Customer_Type_Link. The groups must exist before the link inserts, because those inserts join on
 * Customer_Type.Code to find the group id.
 */
using System;
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class Populate_PromotionGroups : DbMigration
    {
        public override void Up()
        {
            //Remove old mappings for promotion types
            Sql(@"DELETE FROM Customer_Type_Link
                where CustomerTypeId in (select CustomerTypeId from Customer_Type where Code = 'B2BPromo')");
            // Each delete removes only the links whose group carries that promotion code. Links to
            // other customer types are kept.
            Sql(@"DELETE FROM Customer_Type_Link
                where CustomerTypeId in (select CustomerTypeId from Customer_Type where Code = 'B2CPromo')");

            //Add new Customer groups for promotions
            Sql(@"select * from Customer_Type where Code = 'B2CPROMO'
                IF @@ROWCOUNT = 0
                BEGIN
	            INSERT INTO Customer_Type
		               ([Code],[Description],[DateTimeStamp],[PromotionGroup],[HomePageFeaturePanel1],[HomePageFeaturePanel2],[HomePageFeaturePanel3],[GroupType])
	            VALUES ('B2CPromo','Retail Customers - Type R',getdate(),1,0,0,0,'PromotionGroup')
                END");
            // @@ROWCOUNT holds the row count of the SELECT just before it. The insert therefore
            // runs only when that SELECT found no group with the code.
            Sql(@"select * from Customer_Type where Code = 'B2BPromo'
                IF @@ROWCOUNT = 0
                BEGIN
	                INSERT INTO Customer_Type
			                   ([Code],[Description],[DateTimeStamp],[PromotionGroup],[HomePageFeaturePanel1],[HomePageFeaturePanel2],[HomePageFeaturePanel3],[GroupType])
	                VALUES ('B2BPromo','Trade Customers - Type T',getdate(),1,0,0,0,'PromotionGroup')
                END");

            //Map users for new Promo Groups
            Sql(@"INSERT INTO Customer_Type_Link
                    select DISTINCT Customer_Type.CustomerTypeId, CustomerLookupId, getdate()
                    FROM Users, Customer_Type
                    where Users.UserTypeFlag= 'R'
                    and Customer_Type.Code = 'B2CPromo'");
            // The FROM clause joins each user of the flag with the group row, and DISTINCT
            // collapses repeats. For example, two T users who share one CustomerLookupId produce a
            // single link. The insert has no column list, so its three values fill
            // Customer_Type_Link in table column order.
            Sql(@"INSERT INTO Customer_Type_Link
                select DISTINCT Customer_Type.CustomerTypeId, CustomerLookupId, getdate()
                FROM Users, Customer_Type
                where Users.UserTypeFlag= 'T'
                and Customer_Type.Code = 'B2BPromo'");
        }

        public override void Down()
        {
        }
    }
}

/*
 * Adds Order_Series, which holds one numbering series per order type, and links the basket and
 * history order headers to it through SeriesId. Up adds the missing SeriesId columns, creates the
 * table and its keys, and moves the series numbers from the BackOfficeOrderType configuration row
 * into seven Order_Series rows. It then deletes that configuration row. Finally it stamps each
 * header with the series matching its OrderType and fills empty EnteredBy values from UserId.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Series_Table : DbMigration
    {
        public override void Up()
        {

            // The sys.columns lookup skips the add when SeriesId already exists. The new column is
            // nullable, so existing headers start without a series.
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'SeriesId' AND Object_ID = Object_ID(N'dbo.User_Order_Basket_Header_Details'))
                BEGIN
                    ALTER TABLE User_Order_Basket_Header_Details
                 ADD SeriesId int
                END");

            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'SeriesId' AND Object_ID = Object_ID(N'dbo.User_Order_History_Header_Details'))
                BEGIN
                    ALTER TABLE User_Order_History_Header_Details
                 ADD SeriesId int
                END");

            // SeriesId is an identity column, so the inserts below get generated ids, and the
            // header update later copies those ids. SeriesNumber is required and holds at most 10
            // characters.
            CreateTable(
                "dbo.Order_Series",
                c => new
                    {
                        SeriesId = c.Int(nullable: false, identity: true),
                        OrderType = c.Int(nullable: false),
                        SeriesNumber = c.String(nullable: false, maxLength: 10),
                        DateTimeStamp = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.SeriesId, name: "PK_SeriesId");

            // cascadeDelete is false, so an Order_Series row that is still referenced by headers
            // cannot be deleted.
            AddForeignKey("dbo.User_Order_Basket_Header_Details", "SeriesId", "dbo.Order_Series", "SeriesId", false, "FK_User_Order_Basket_Header_Details_Order_Series");

            AddForeignKey("dbo.User_Order_History_Header_Details", "SeriesId", "dbo.Order_Series", "SeriesId", false, "FK_User_Order_History_Header_Details_Order_Series");


            // Each insert reads its SeriesNumber from one column of the BackOfficeOrderType row.
            // That row must therefore exist, and each value it supplies must fit the required
            // 10-character SeriesNumber. The row is deleted only at the end of the batch, after
            // all seven inserts have read it.
            Sql(@"
            Insert into Order_Series
            (OrderType,SeriesNumber,DateTimeStamp) Values(1,
            (select SystemConfigColumn1 from System_Configuration where
            SystemConfigType ='BackOfficeOrderType'),GETDATE())

            Insert into Order_Series
            (OrderType,SeriesNumber,DateTimeStamp) Values(2,
            (select SystemConfigColumn2 from System_Configuration where
            SystemConfigType ='BackOfficeOrderType'),GETDATE())

            Insert into Order_Series
            (OrderType,SeriesNumber,DateTimeStamp) Values(3,
            (select SystemConfigColumn3 from System_Configuration where
            SystemConfigType ='BackOfficeOrderType'),GETDATE())

            Insert into Order_Series
            (OrderType,SeriesNumber,DateTimeStamp) Values(4,
            (select SystemConfigColumn4 from System_Configuration where
            SystemConfigType ='BackOfficeOrderType'),GETDATE())

            Insert into Order_Series
            (OrderType,SeriesNumber,DateTimeStamp) Values(5,
            (select SystemConfigColumn5 from System_Configuration where
            SystemConfigType ='BackOfficeOrderType'),GETDATE())

            Insert into Order_Series
            (OrderType,SeriesNumber,DateTimeStamp) Values(6,
            (select SystemConfigColumn6 from System_Configuration where
            SystemConfigType ='BackOfficeOrderType'),GETDATE())

            Insert into Order_Series
            (OrderType,SeriesNumber,DateTimeStamp) Values(7,
            (select SystemConfigColumn1 from System_Configuration where
            SystemConfigType ='BackOfficeOrderType'),GETDATE())

            delete from System_Configuration where SystemConfigType ='BackOfficeOrderType'");


            // Headers join on OrderType. A header with OrderType 3 gets the SeriesId generated by
            // the insert for type 3. A header whose type has no series row keeps a null SeriesId.
            Sql(@"
                UPDATE User_Order_History_Header_Details
                SET SeriesId = OS.SeriesId
                FROM User_Order_History_Header_Details Order_Main
                JOIN Order_Series OS
                ON Order_Main.OrderType = OS.OrderType

                UPDATE User_Order_Basket_Header_Details
                SET SeriesId = OS.SeriesId
                FROM User_Order_Basket_Header_Details Order_Main
                JOIN Order_Series OS
                ON Order_Main.OrderType = OS.OrderType");

            //To populate the Entered By columns with user ID.
            Sql(@"
                UPDATE User_Order_History_Header_Details
                SET EnteredBy = UserId
				WHERE EnteredBy IS NULL

				UPDATE User_Order_Basket_Header_Details
                SET EnteredBy = UserId
				WHERE EnteredBy IS NULL");
        }

        public override void Down()
        {
        }
    }
}

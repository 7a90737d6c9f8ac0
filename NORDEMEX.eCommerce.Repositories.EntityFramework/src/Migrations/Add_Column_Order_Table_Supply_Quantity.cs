namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    /// <summary>
    /// Add Columns QtyToSupply, PaymentGoods, PaymentVat, PaymentValue in Order tables
    /// </summary>
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Column_Order_Table_Supply_Quantity : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Column_Order_Table_Supply_Quantity));

        string IMigrationMetadata.Id
        {
            get { return "201801291200242_Add_Column_Order_Table_Supply_Quantity"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public override void Up()
        {
            Sql(@"If Not Exists (
                    Select * from Information_Schema.Columns where TABLE_NAME = 'User_Order_Basket_Line_Details' and COLUMN_NAME ='QtyToSupply')
                    Begin 
                    Alter Table User_Order_Basket_Line_Details
                    Add QtyToSupply Decimal (28,2)
                    End");
            Sql(@"If Not Exists (
                    Select * from Information_Schema.Columns where TABLE_NAME = 'User_Order_Basket_Header_Details' and COLUMN_NAME ='PaymentGoods')
                    Begin 
                    Alter Table User_Order_Basket_Header_Details
                    Add PaymentGoods Decimal (28,2)
                    End");

            Sql(@"If Not Exists (
                    Select * from Information_Schema.Columns where TABLE_NAME = 'User_Order_Basket_Header_Details' and COLUMN_NAME ='PaymentVat')
                    Begin 
                    Alter Table User_Order_Basket_Header_Details
                    Add PaymentVat Decimal (28,2)
                    End");

            Sql(@"If Not Exists (
                    Select * from Information_Schema.Columns where TABLE_NAME = 'User_Order_Basket_Header_Details' and COLUMN_NAME ='PaymentValue')
                    Begin 
                    Alter Table User_Order_Basket_Header_Details
                    Add PaymentValue Decimal (28,2)
                    End");
            Sql(@"If Not Exists (
                    Select * from Information_Schema.Columns where TABLE_NAME = 'User_Order_History_Line_Details' and COLUMN_NAME ='QtyToSupply')
                    Begin 
                    Alter Table User_Order_History_Line_Details
                    Add QtyToSupply Decimal (28,2)
                    End");
            Sql(@"If Not Exists (
                    Select * from Information_Schema.Columns where TABLE_NAME = 'User_Order_History_Header_Details' and COLUMN_NAME ='PaymentGoods')
                    Begin 
                    Alter Table User_Order_History_Header_Details
                    Add PaymentGoods Decimal (28,2)
                    End");

            Sql(@"If Not Exists (
                    Select * from Information_Schema.Columns where TABLE_NAME = 'User_Order_History_Header_Details' and COLUMN_NAME ='PaymentVat')
                    Begin 
                    Alter Table User_Order_History_Header_Details
                    Add PaymentVat Decimal (28,2)
                    End");

            Sql(@"If Not Exists (
                    Select * from Information_Schema.Columns where TABLE_NAME = 'User_Order_History_Header_Details' and COLUMN_NAME ='PaymentValue')
                    Begin 
                    Alter Table User_Order_History_Header_Details
                    Add PaymentValue Decimal (28,2)
                    End");
        }
        
        public override void Down()
        {
        }
    }
}

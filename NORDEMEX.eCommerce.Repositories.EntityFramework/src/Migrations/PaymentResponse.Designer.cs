using System;
using System.CodeDom.Compiler;
using System.Resources;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
	using System.Data.Entity.Migrations.Model;
	
	[GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class PaymentResponse : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.User_Order_History_Header_Details", "PaymentResponse", c => c.String());
            AddColumn("dbo.User_Order_History_Header_Details", "RefundResponse", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.User_Order_History_Header_Details", "PaymentResponse");
            DropColumn("dbo.User_Order_History_Header_Details", "RefundResponse");
        }
        
		string IMigrationMetadata.Id
		{
			get { return "201508111200070_PaymentResponse"; }
		}

		string IMigrationMetadata.Source
		{
			get { return null; }
		}

		string IMigrationMetadata.Target
		{
			get { return Resources.GetString("Target"); }
		}

		readonly ResourceManager Resources = new ResourceManager(typeof(PaymentResponse));

    }
}

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AlterTable_Payment_Profiles : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AlterTable_Payment_Profiles));
        
        string IMigrationMetadata.Id
        {
            get { return "201709011200202_AlterTable_Payment_Profiles"; }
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
            Sql(@"ALTER TABLE All_Payment_Methods DROP Column DefaultPaymentMethod");
            Sql(@"ALTER TABLE PaymentProfileBOLines
                    ADD DefaultPaymentMethod nvarchar(1) NOT NULL Default 'N'");
            Sql(@"Update PaymentProfileBOLines set DefaultPaymentMethod ='Y' where EXISTS (
                    Select 1 from All_Payment_Methods as PM Inner Join
                     PaymentProfileBO as PPB ON 
                     PPB.PaymentProfileBOCode = PM.PaymentMethodBOCode
                     where PPB.PaymentProfileBOID = PaymentProfileBOLines.PaymentProfileBOID
                     and PM.PaymentMethodID = PaymentProfileBOLines.PaymentMethodID)");
        }
        
        public override void Down()
        {
        }
    }
}

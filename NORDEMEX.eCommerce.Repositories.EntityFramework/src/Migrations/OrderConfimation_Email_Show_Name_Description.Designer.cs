namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class OrderConfimation_Email_Show_Name_Description : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(OrderConfimation_Email_Show_Name_Description));
        
        string IMigrationMetadata.Id
        {
            get { return "201612191200180_OrderConfimation_Email_Show_Name_Description"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}

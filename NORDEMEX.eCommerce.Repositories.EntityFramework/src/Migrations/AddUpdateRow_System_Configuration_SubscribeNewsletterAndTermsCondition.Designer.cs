namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddUpdateRow_System_Configuration_SubscribeNewsletterAndTermsCondition : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddUpdateRow_System_Configuration_SubscribeNewsletterAndTermsCondition));
        
        string IMigrationMetadata.Id
        {
            get { return "201708151200212_AddUpdateRow_System_Configuration_SubscribeNewsletterAndTermsCondition"; }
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

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_SubCategory_AuthoriseNet_To_AuthorizeNet : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SubCategory_AuthoriseNet_To_AuthorizeNet));
        
        string IMigrationMetadata.Id
        {
            get { return "201807111200044_Update_SubCategory_AuthoriseNet_To_AuthorizeNet"; }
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

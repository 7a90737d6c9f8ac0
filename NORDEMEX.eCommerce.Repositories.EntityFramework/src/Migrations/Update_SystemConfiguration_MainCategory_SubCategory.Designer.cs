namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_SystemConfiguration_MainCategory_SubCategory : IMigrationMetadata
    {
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfiguration_MainCategory_SubCategory));
        
        string IMigrationMetadata.Id
        {
            get { return "202002101200090_Update_SystemConfiguration_MainCategory_SubCategory"; }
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

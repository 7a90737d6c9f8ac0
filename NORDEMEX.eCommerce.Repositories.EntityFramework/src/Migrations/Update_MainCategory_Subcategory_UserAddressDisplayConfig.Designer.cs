namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_MainCategory_Subcategory_UserAddressDisplayConfig : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_MainCategory_Subcategory_UserAddressDisplayConfig));
        
        string IMigrationMetadata.Id
        {
            get { return "202102221200132_Update_MainCategory_Subcategory_UserAddressDisplayConfig"; }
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

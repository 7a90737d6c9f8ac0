namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Config_DisplayProductsWithoutLogin : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Config_DisplayProductsWithoutLogin));
        
        string IMigrationMetadata.Id
        {
            get { return "202103161200138_Config_DisplayProductsWithoutLogin.cs"; }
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

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_System_Configuration_UserAddressDisplayConfig : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_System_Configuration_UserAddressDisplayConfig));
        
        string IMigrationMetadata.Id
        {
            get { return "202102171200131_Update_System_Configuration_UserAddressDisplayConfig"; }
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

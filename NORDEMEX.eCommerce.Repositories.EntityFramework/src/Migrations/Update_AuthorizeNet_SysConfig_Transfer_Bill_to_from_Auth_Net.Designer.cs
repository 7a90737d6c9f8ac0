namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_AuthorizeNet_SysConfig_Transfer_Bill_to_from_Auth_Net : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_AuthorizeNet_SysConfig_Transfer_Bill_to_from_Auth_Net));
        
        string IMigrationMetadata.Id
        {
            get { return "201809261200255_Update_AuthorizeNet_SysConfig_Transfer_Bill_to_from_Auth_Net"; }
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

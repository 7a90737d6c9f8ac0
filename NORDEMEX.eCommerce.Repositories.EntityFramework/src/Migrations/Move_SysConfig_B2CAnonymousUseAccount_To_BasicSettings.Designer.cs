namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Move_SysConfig_B2CAnonymousUseAccount_To_BasicSettings : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Move_SysConfig_B2CAnonymousUseAccount_To_BasicSettings));
        
        string IMigrationMetadata.Id
        {
            get { return "201810311200264_Move_SysConfig_B2CAnonymousUseAccount_To_BasicSettings"; }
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

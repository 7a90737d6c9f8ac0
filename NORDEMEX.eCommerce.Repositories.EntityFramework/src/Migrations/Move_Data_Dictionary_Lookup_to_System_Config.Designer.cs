namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Move_Data_Dictionary_Lookup_to_System_Config : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Move_Data_Dictionary_Lookup_to_System_Config));
        
        string IMigrationMetadata.Id
        {
            get { return "201801051200239_Move_Data_Dictionary_Lookup_to_System_Config.cs"; }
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

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_System_Configuration_OrderEmailShowNameDescription : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_System_Configuration_OrderEmailShowNameDescription));
        
        string IMigrationMetadata.Id
        {
            get { return "201703011200188_Update_System_Configuration_OrderEmailShowNameDescription"; }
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

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations {
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class MediaChanges : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(MediaChanges));
        
        string IMigrationMetadata.Id {
            get { return "201506261200016_MediaChanges"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}

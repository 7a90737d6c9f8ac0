namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Alter_Column_Notes_UserOrderBasketLineDetails_UserOrderHistoryLineDetails : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Alter_Column_Notes_UserOrderBasketLineDetails_UserOrderHistoryLineDetails));
        
        string IMigrationMetadata.Id
        {
            get { return "201906241200093_Alter_Column_Notes_UserOrderBasketLineDetails_UserOrderHistoryLineDetails"; }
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

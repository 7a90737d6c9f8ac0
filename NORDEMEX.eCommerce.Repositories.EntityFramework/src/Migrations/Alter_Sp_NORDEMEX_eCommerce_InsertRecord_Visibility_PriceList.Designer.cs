namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Alter_Sp_NORDEMEX_eCommerce_InsertRecord_Visibility_PriceList : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Alter_Sp_NORDEMEX_eCommerce_InsertRecord_Visibility_PriceList));
        
        string IMigrationMetadata.Id
        {
            get { return "201608241200156_Alter_Sp_NORDEMEX_eCommerce_InsertRecord_Visibility_PriceList"; }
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

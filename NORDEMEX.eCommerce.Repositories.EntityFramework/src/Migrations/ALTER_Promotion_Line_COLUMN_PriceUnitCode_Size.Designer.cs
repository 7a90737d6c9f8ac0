namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class ALTER_Promotion_Line_COLUMN_PriceUnitCode_Size : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ALTER_Promotion_Line_COLUMN_PriceUnitCode_Size));
        
        string IMigrationMetadata.Id
        {
            get { return "201717071200206_ALTER_Promotion_Line_COLUMN_PriceUnitCode_Size"; }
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

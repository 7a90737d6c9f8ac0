namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class AddRow_Add_To_Cart_Button_Template : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRow_Add_To_Cart_Button_Template));
        
        string IMigrationMetadata.Id
        {
            get { return "201723061200205_AddRow_Add_To_Cart_Button_Template"; }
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

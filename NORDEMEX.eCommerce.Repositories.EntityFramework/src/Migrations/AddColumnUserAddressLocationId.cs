namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddColumnUserAddressLocationId : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(AddColumnUserAddressLocationId));
        
        /// <summary>
        /// The forward migration for the changes defined in this file.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.User_Addresses", "LocationId", c => c.String(maxLength: 255));
        }
        
        /// <summary>
        /// The backward migration to revert back to last migration first defined in this file.
        /// </summary>
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201602071200101_AddColumnUserAddressLocationId"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}

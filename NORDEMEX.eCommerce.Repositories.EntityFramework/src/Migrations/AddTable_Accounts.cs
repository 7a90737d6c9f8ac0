#pragma warning disable 1591

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddTable_Accounts : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddTable_Accounts));

        string IMigrationMetadata.Id
        {
            get { return "201609281200170_AddTable_Accounts"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public override void Up()
        {
            CreateTable(
                "Accounts",
                c => new
                   {
                        AccountId = c.Int(nullable: false, identity: true),
                        AccountName = c.String(nullable: true, maxLength: 250),
                        Mobile = c.String(nullable: true, maxLength: 250),
                        Phone = c.String(nullable: true, maxLength: 250),
                        Email = c.String(nullable: true, maxLength: 250),
                        Active = c.String(nullable: true, maxLength: 1),
                        Notes = c.String(nullable: true, maxLength: 250),
                        DateTimeStamp = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.AccountId, name: "PK_AccountId");
            
        }
        
        public override void Down()
        {
        }

    }
}
#pragma warning restore 1591

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddRow_WebContent_ForgotPasswordPageMessage : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRow_WebContent_ForgotPasswordPageMessage));

        public override void Up()
        {
            Sql("If Not Exists (Select * from WebContent where ContentType=44)\r\n                Begin\r\n                INSERT INTO [dbo].[WebContent]\r\n                           ([ContentType], [Area], [Content], [Active], [BranchNumber], [SortOrder], [DocumentName], [CustomerTypeId] ,[PageAccess])\r\n                     VALUES\r\n                           (44, 0, \r\n                     '<p><strong>Please Contact us at 555-010-0100,</strong><br /><strong> Fax us at 555-010-0101 or email us at <a href=\"mailto: info@store.example\">info@store.example</a></strong></p>', \r\n                   1, 1, 0, 'Forgot Password Page', 0, 'All')\r\n                End");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201803071200238_AddRow_WebContent_ForgotPasswordPageMessage"; }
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

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Create_Func_RemoveNA : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Create_Func_RemoveNA));

        public override void Up()
        {
            Sql(@"IF EXISTS (SELECT *
                FROM   sys.objects
                WHERE  object_id = OBJECT_ID(N'[dbo].[RemoveNA]')
                        AND type IN ( N'FN', N'IF', N'TF', N'FS', N'FT' ))
                DROP FUNCTION [dbo].[RemoveNA]
                GO 
                CREATE FUNCTION [dbo].[RemoveNA](@inputString NVARCHAR(MAX))
                RETURNS NVARCHAR(MAX)
                AS
                BEGIN
	                IF ISNULL(@inputString, '') <> '' AND @inputString <> 'N/A' AND @inputString <> 'NOBRAND'
	                BEGIN
		                SET @inputString = @inputString;
	                END
	                ELSE
	                BEGIN
		                SET @inputString = '';
	                END
	                RETURN @inputString;
                END;");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "202009231200113_Create_Func_RemoveNA"; }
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

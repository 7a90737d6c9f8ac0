namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Create_Func_GenerateSEOFriendlyURL_Create_CorporatePage_Slug : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF EXISTS (SELECT *
                        FROM   sys.objects
                        WHERE  object_id = OBJECT_ID(N'[dbo].[GenerateSEOFriendlyURL]')
                                AND type IN ( N'FN', N'IF', N'TF', N'FS', N'FT' ))
                    DROP FUNCTION [dbo].[GenerateSEOFriendlyURL]
                GO 
                    create function dbo.GenerateSEOFriendlyURL(@str nvarchar(max)) returns nvarchar(max) as
                    begin
                        declare @IncorrectCharLoc int
                        set @str = replace(replace(lower(@str),'.','-'),'''','')

                        -- remove non alphanumerics:
                        set @IncorrectCharLoc = patindex('%[^0-9a-z -]%',@str)
                        while @IncorrectCharLoc > 0
                        begin
                            set @str = stuff(@str,@incorrectCharLoc,1,' ')
                            set @IncorrectCharLoc = patindex('%[^0-9a-z -]%',@str)
                        end
                        -- replace all spaces with dashes
                        set @str = replace(@str,' ','-')
                        -- remove consecutive dashes:
                        while charindex('--',@str) > 0
                        begin
                            set @str = replace(@str, '--', '-')
                        end
                        -- remove leading dashes
                        while charindex('-', @str) = 1
                        begin
                            set @str = RIGHT(@str, len(@str) - 1)
                        end
                        -- remove trailing dashes
                        while len(@str) > 0 AND substring(@str, len(@str), 1) = '-'
                        begin
                            set @str = LEFT(@str, len(@str) - 1)
                        end
                    return @str
                    end");
            Sql(@"-- Delete slug if exists
                    Delete from Url_Lookup where EntityName = 'corporate-page'
                    --Insert/Update slug
                    DECLARE @cnt INT = 1,
                    @WebcontentId int,
                    @j int = 0,
                    @slug varchar(max);
                    Select @j = count(*) from webcontent where ContentType = 3;
                    WHILE @cnt <= @j
                    BEGIN   
                       select @WebcontentId=WebcontentId from 
		                    (select  ROW_NUMBER() over(order by WebcontentId) as 'RowId',* from WebContent where ContentType = 3)
			                    as tbl1 where tbl1.RowId=@cnt
	                    --Generate slug
	                    Select @slug = dbo.GenerateSEOFriendlyURL(DocumentName) from webcontent where WebContentId = @WebcontentId

	                    --Add prefix corporate-page- word if duplicate found
	                    If Exists (Select * from Url_Lookup where Slug = @slug and IsActive = 1)
	                    Begin 		
		                    set @slug = 'corporate-page-' + @slug
	                    End
	                     --Update corporate page slug
	                    Update WebContent set PageURL = @slug where WebContentId = @WebcontentId
	                    --Insert slug in Url_Lookup table
	                    Insert Into Url_Lookup (entityId,EntityName,Slug,DateTimeStamp,IsActive)
	                    values (@WebcontentId,'corporate-page',@slug,GetDate(),1)
                       SET @cnt = @cnt + 1;
                    END;
                    GO");
            
        }
        
        public override void Down()
        {
            
        }
    }
}

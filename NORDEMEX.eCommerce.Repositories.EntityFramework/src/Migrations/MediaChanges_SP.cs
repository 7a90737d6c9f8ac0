/*
 * Installs four stored procedures that maintain a folder tree in MediaLibrarys, where
 * ParentMediaId points to the parent row's MediaId and FolderPath holds each item's path text.
 * Each procedure finds a subtree with the same recursive CTE. Its anchor selects one row by
 * MediaId, and its recursive part adds rows whose ParentMediaId matches a row already selected.
 * The rename procedure reads the item's FolderPath before updating that row, because the
 * descendant rewrite needs the path as it was before the rename.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class MediaChanges_SP : DbMigration
    {
        public override void Up()
        {
            // The subtree rewrite includes the source row itself and replaces every occurrence of
            // @OldPath inside each FolderPath. Example: with @OldPath '/a/b' and @NewFullPath
            // '/x/b', a descendant path '/a/b/c' becomes '/x/b/c'.
            Sql(@"CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_MoveFolder]
                @SourceMediaId int=0,
                @desMediaId int =0,
                @OldPath nvarchar(200),
                @NewName Nvarchar(200),
                @NewFullPath nvarchar(2000)
                AS

                ;WITH tblParent AS
                (
                SELECT *
                FROM [MediaLibrarys] WHERE MediaId = @SourceMediaId
                UNION ALL
                SELECT [MediaLibrarys].*
                FROM [MediaLibrarys]  JOIN tblParent  ON [MediaLibrarys].ParentMediaId = tblParent.MediaId
                )
                update [MediaLibrarys] set FolderPath=replace(FolderPath,@OldPath,@NewFullPath)
                where MediaId in(select MediaId from  tblParent)");
            // Renames only when both MediaId and the current Name match. The second update rewrites
            // the OldPath substring only in the descendants of the renamed item.
            Sql(@"CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_RenameFileOrFolder]
                @MediaId int=0,
                @OldName nvarchar(200),
                @NewName Nvarchar(200),
                @NewFullPath nvarchar(2000)
                AS
                Declare @OldPath nvarchar(max)=(Select FolderPath from [MediaLibrarys] where MediaId=@MediaId)
                ---- update Parent 

                Update [MediaLibrarys] set FolderPath=@NewFullPath,Name=@newName
                WHERE MediaId=@MediaId AND Name=@OldName

                ;WITH tblChild AS
                (
                SELECT *
                FROM [MediaLibrarys] WHERE MediaId = @MediaId
                UNION ALL
                SELECT [MediaLibrarys].*
                FROM [MediaLibrarys]  JOIN tblChild  ON [MediaLibrarys].ParentMediaId = tblChild.MediaId
                )
                Update [MediaLibrarys] set FolderPath=replace(FolderPath,@OldPath,@NewFullPath)
                where MediaId in(select MediaId from tblChild) AND MediaId<>@MediaId");

            // Deletes the old parent row, moves its children under @newParenId, and then walks
            // down from the new parent, following only rows with MediaType 'File' in the recursive
            // step. Rows that share Name and folderpath are numbered within each recursion step,
            // and every row numbered above 1 is deleted. So of two same-named files moved into the
            // same folder, only one remains.
            Sql(@"CREATE Procedure [dbo].[Sp_NORDEMEX_eCommerce_UpdateParentId]
                @OldParentId int,
                @newParenId int
                as
                delete MediaLibrarys where MediaId=@OldParentId
                update MediaLibrarys set ParentMediaId=@newParenId where ParentMediaId=@OldParentId

                ;WITH tblTemp as
                (
                 SELECT ROW_NUMBER() Over(PARTITION BY Name,folderpath ORDER BY Name)As RowNumber,*
                        FROM [MediaLibrarys] WHERE MediaId = @newParenId 
                 UNION ALL
                 SELECT ROW_NUMBER() Over(PARTITION BY [MediaLibrarys].Name,[MediaLibrarys].folderpath ORDER BY MediaLibrarys.Name)As RowNumber
                 ,[MediaLibrarys].*
                        FROM [MediaLibrarys]  JOIN tblTemp  ON [MediaLibrarys].ParentMediaId = tblTemp.MediaId
		                 where  [MediaLibrarys].MediaType='File' 

                )
                DELETE FROM MediaLibrarys where MediaId in(select MediaId from tblTemp where RowNumber >1)");

            // Walks the whole subtree of @id, including @id itself, but deletes only rows with
            // IsSystemFolder = 0. A non-system item below a system folder is still deleted,
            // because the recursion does not stop at system folders.
            Sql(@"CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_DeleteFolderByMediaId]
                @id BIGINT
                AS
                WITH tblParent AS
                (
                    SELECT *
                        FROM [MediaLibrarys] WHERE MediaId = @id
                    UNION ALL
                    SELECT [MediaLibrarys].*
                        FROM [MediaLibrarys]  JOIN tblParent  ON [MediaLibrarys].ParentMediaId = tblParent.MediaId
                )
                DELETE FROM [MediaLibrarys] 
                WHERE MediaId In(select MediaId FROM  tblParent WHERE IsSystemFolder=0)");
        }
        
        /// <summary>
        /// Drops the four procedures created by Up; none of them calls another, so the order does
        /// not matter.
        /// </summary>
        public override void Down()
        {
            Sql(@"DROP PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_MoveFolder]");
            Sql(@"DROP PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_RenameFileOrFolder]");
            Sql(@"DROP PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_UpdateParentId]");
            Sql(@"DROP PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_DeleteFolderByMediaId]");
        }
    }
}

/*
 * Manages media library records. Ordinary CRUD comes from the generic base repository, which works
 * through the context passed to the constructor. Renaming, moving, re-parenting and deleting media
 * each run one stored procedure instead. Each of these methods reads the connection string from
 * configuration, builds its own SqlConnection through Connection.CreateSqlConnection, adds typed
 * parameters and runs the command. No field is shared between them, so the calls need no set order
 * and hold nothing open between calls.
 */
using System;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using System.Data.Entity;
using NORDEMEX.eCommerce.Domain;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    /// <summary>
    /// Folder operations call stored procedures on a new connection from the NORDEMEXDbContext
    /// connection string, separate from the EF context used for inherited CRUD.
    /// </summary>
    public class MediaLibrarysRepository : GenericRepository<MediaLibrary>, IMediaLibrarysRepository
    {
        /// <summary>
        /// Only the base repository keeps this context; none of the stored-procedure methods below
        /// use it.
        /// </summary>
        public MediaLibrarysRepository(IODSDbContext context) : base(context)
        {

        }



        /// <summary>
        /// Renames a media file or folder and returns what ExecuteNonQuery reports. This can be -1
        /// rather than a row count if the procedure sets NOCOUNT ON.
        /// </summary>
        public int RenameFileOrFolder(int MediaId, string OldName, string NewName,string NewFullPath)
        {
            // The named entry must exist in the application configuration, or the indexer returns
            // null and reading ConnectionString throws NullReferenceException before any
            // connection is made.
            string connectionstring = System.Configuration.ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
            // The initial zero is never returned, because any failure is rethrown. A normal exit
            // returns whatever ExecuteNonQuery reported.
            int rows = 0;
            using (SqlConnection conn = NORDEMEX.eCommerce.Domain.Connection.CreateSqlConnection(connectionstring))
            {
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_RenameFIleOrFolder]";
                        cmd.CommandType = CommandType.StoredProcedure;
                        // A timeout of 0 removes the default 30-second limit, so a blocked
                        // procedure waits with no limit.
                        cmd.CommandTimeout = 0;
                        cmd.Parameters.Add(new SqlParameter("@MediaId", SqlDbType.Int) { Value = MediaId });
                        // Names are sent as NVarChar cut to 200 characters and the full path to
                        // 2000, as the procedure takes them.
                        cmd.Parameters.Add(new SqlParameter("@OldName", SqlDbType.NVarChar,200) { Value = OldName });
                        // A null string leaves Value as null, which ADO.NET treats as an
                        // unsupplied parameter rather than DBNull. The procedure then fails unless
                        // it declares a default for that parameter.
                        cmd.Parameters.Add(new SqlParameter("@NewName", SqlDbType.NVarChar,200) { Value = NewName });
                        cmd.Parameters.Add(new SqlParameter("@NewFullPath", SqlDbType.NVarChar,2000) { Value = NewFullPath });
                        // The value stored here reaches the caller only after the finally block
                        // below has run.
                        rows=cmd.ExecuteNonQuery();



                    }
                }
                catch (Exception exception)
                {
                    throw exception;
                }
                finally
                {
                    // If the connection is still open once the command has run, the finally block
                    // releases it at once. The enclosing using then disposes it again, and a
                    // second Dispose on a SqlConnection has no further effect.
                    if (conn.State == ConnectionState.Open)
                        conn.Dispose();
                }
                // The return sits inside the connection's using block, so disposal happens on the
                // way out.
                return rows;
            }
        }

        public void GetAllChildRecordByMediaId(int MediaId)
        {
            string connectionstring = System.Configuration.ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
            using (SqlConnection conn = NORDEMEX.eCommerce.Domain.Connection.CreateSqlConnection(connectionstring))
            {
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        // The same rename procedure as above is used here, with only @MediaId set.
                        cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_RenameFIleOrFolder]";
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = 0;
                        cmd.Parameters.Add(new SqlParameter("@MediaId", SqlDbType.Int) { Value = MediaId });
                     


                    }
                }
                catch (Exception exception)
                {
                    throw exception;
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Dispose();
                }
                
            }
        }
        /// <summary>
        /// Moves a folder under a new parent. The int IDs are sent as BigInt, so every int value
        /// fits. The old path and name are NVarChar capped at 200 characters, the new full path at
        /// 2000, as the procedure takes them.
        /// </summary>
        public void UpdateMovedirParentIdAndPath(int SourceMediaId, int desMediaId, string OldPath,string NewName,string NewFullPath)
        {
            string connectionstring = System.Configuration.ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
            using (SqlConnection conn = NORDEMEX.eCommerce.Domain.Connection.CreateSqlConnection(connectionstring))
            {
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        // The move is done entirely inside the procedure. This method only
                        // forwards the source folder, the destination and the path strings.
                        cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_MoveFolder]";
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = 0;
                        cmd.Parameters.Add(new SqlParameter("@SourceMediaId", SqlDbType.BigInt) { Value = SourceMediaId });
                        cmd.Parameters.Add(new SqlParameter("@desMediaId", SqlDbType.BigInt) { Value = desMediaId });
                        cmd.Parameters.Add(new SqlParameter("@OldPath", SqlDbType.NVarChar,200) { Value = OldPath });
                        cmd.Parameters.Add(new SqlParameter("@NewName", SqlDbType.NVarChar,200) { Value = NewName });
                        cmd.Parameters.Add(new SqlParameter("@NewFullPath", SqlDbType.NVarChar,2000) { Value = NewFullPath });
                        // The affected-row count is discarded, so success or failure shows only
                        // through an exception rethrown from the catch.
                        cmd.ExecuteNonQuery();



                    }
                }
                catch (Exception exception)
                {
                    throw exception;
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Dispose();
                }

            }
        }



        /// <summary>
        /// Re-parents media folders and files from OldParentId to newParenId through a stored
        /// procedure, with the int IDs widened to BigInt.
        /// </summary>
        public void UpdateMediaDirAndFileParentId(int OldParentId, int newParenId)
        {
            string connectionstring = System.Configuration.ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
            using (SqlConnection conn = NORDEMEX.eCommerce.Domain.Connection.CreateSqlConnection(connectionstring))
            {
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        // The procedure receives only the two parent IDs. How many rows move under
                        // the new parent is decided on the server, and the count is not returned.
                        cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_UPdateParentId]";
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = 0;
                        cmd.Parameters.Add(new SqlParameter("@OldParentId", SqlDbType.BigInt) { Value = OldParentId });
                        // Both IDs are ints widened to BigInt, so any int value fits. Passing the
                        // same value twice is sent unchanged, with no check here.
                        cmd.Parameters.Add(new SqlParameter("@newParenId", SqlDbType.BigInt) { Value = newParenId });                  
                        // The result is ignored, so a call that matches no rows looks the same to
                        // the caller as one that moves many.
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    throw exception;
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Dispose();
                }

            }
        }


        public void DeleteFolder(int MediaId)
        {
            string connectionstring = System.Configuration.ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
            using (SqlConnection conn = NORDEMEX.eCommerce.Domain.Connection.CreateSqlConnection(connectionstring))
            {
                // Here the try sits inside the command's using rather than around it. As a result,
                // the finally block releases the connection before the command itself is disposed.
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    try
                    {
                        cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_DeleteFolderByMediaId]";
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = 0;
                        cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.BigInt) { Value = MediaId });
                        // What else the procedure removes along with the folder is decided on the
                        // server; this method sends only the ID.
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception exception)
                    {
                        throw exception;
                    }finally
                    {
                        // The same check as in the other methods: an open connection is released
                        // here, and the outer using disposes it again when the method leaves.
                        if (conn.State == ConnectionState.Open)
                            conn.Dispose();
                    }


                }
            }
        }
    }
}

/*
 * Turns exceptions into text: the inner exception's full ToString when present, else the outer
 * one, or for update failures the concatenated SQL Server error messages.
 */
using System;
using System.Data.Entity.Core;
using System.Data.SqlClient;
using System.Net;

namespace NORDEMEX.eCommerce.Utils
{
    public static class ErrorExtention
    {
        public static String GetException(this Exception ex)
        {
            if (ex.InnerException != null)
                return ex.InnerException.ToString();
            else
                return ex.ToString();
        }

        public static String GetWebException(this WebException ex)
        {
            if (ex.InnerException != null)
                return ex.InnerException.ToString();
            else
                return ex.ToString();
        }

        public static String GetUpdateException(this Exception ex)
        {
            var message = System.String.Empty;
            // Expects ex to wrap an UpdateException that wraps a SqlException; any other chain
            // throws on these casts or member reads.
            var dbUpdateException = (UpdateException)ex.InnerException;

            var sqlException = (SqlException)dbUpdateException.InnerException;

            foreach (SqlError item in sqlException.Errors)
            {
                // Messages are joined with no separator.
                message += item.Message.ToString();
            }
            return message;
        }
    }
}

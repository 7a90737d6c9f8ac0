/*
 * Looks up the delivery detail for a postcode within the given postcode groups by calling a stored
 * procedure over ADO.NET, without using the IODSDbContext passed to the constructor.
 * GetPostCodeLine opens its own SqlConnection from the NORDEMEXDbContext connection string, fills
 * a DataTable from the procedure, and copies the first row's columns into a new PostCodeGroupLine.
 * All other entity access for PostCodeGroupLine comes from the GenericRepository base.
 */
using System;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;
using NORDEMEX.eCommerce.Domain;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    public class PostCodeGroupLineRepository : GenericRepository<PostCodeGroupLine>, IPostCodeGroupLineRepository
    {
        public PostCodeGroupLineRepository(IODSDbContext context) : base(context)
        {

        }

        /// <summary>
        /// Returns a PostCodeGroupLine built from the first result row; when the procedure returns
        /// no rows, the caller gets a new instance with default values (Id 0, null postcodes)
        /// rather than null.
        /// </summary>
        public PostCodeGroupLine GetPostCodeLine(string Postcode, string PostCodeGroups)
        {
            // The connection string is read from configuration on every call; if the
            // NORDEMEXDbContext entry is missing, the indexer returns null and reading
            // ConnectionString throws.
            string connectionstring = ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;
            using (SqlConnection conn = NORDEMEX.eCommerce.Domain.Connection.CreateSqlConnection(connectionstring))
            {
                try
                {
                    PostCodeGroupLine postCodeGroupLine = new PostCodeGroupLine();
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_GetPostCodeDetail]";
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = 0;
                        // The postcode is sent as NVarChar with size 12, while the group list has
                        // no declared size.
                        cmd.Parameters.Add(new SqlParameter("@PostCode", SqlDbType.NVarChar, 12) { Value = Postcode });
                        cmd.Parameters.Add(new SqlParameter("@PostCodeGroup", SqlDbType.NVarChar) { Value = PostCodeGroups });                                               

                        DataSet dataSet = new DataSet();
                        DataTable dataTable = new DataTable("PostCodeGroupLine");

                        SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);
                        dataAdapter.Fill(dataTable);

                        // Only row 0 is read, and any further rows are ignored. A NULL in an
                        // integer or date column makes its Convert call throw, while NULL text
                        // columns become empty strings.
                        if(dataTable.Rows.Count > 0)
                        {
                            int Id = Convert.ToInt32(dataTable.Rows[0]["PostCodeGroupLineId"]);
                            string FromPostCode = Convert.ToString(dataTable.Rows[0]["FromPostCode"]);
                            string ToPostCode = dataTable.Rows[0]["ToPostCode"].ToString();
                            int NoExtraDaysRequiredForDelivery = Convert.ToInt32(dataTable.Rows[0]["NoExtraDaysRequiredForDelivery"]);
                            DateTime DateTimeStamp = Convert.ToDateTime(dataTable.Rows[0]["DateTimeStamp"]);
                            int PostCodeGroupId = Convert.ToInt32(dataTable.Rows[0]["PostCodeGroupId"]);


                            postCodeGroupLine.Id = Id;
                            postCodeGroupLine.FromPostCode = FromPostCode;
                            postCodeGroupLine.ToPostCode = ToPostCode;
                            postCodeGroupLine.NoExtraDaysRequiredForDelivery = NoExtraDaysRequiredForDelivery;
                            postCodeGroupLine.DateTimeStamp = DateTimeStamp;
                            postCodeGroupLine.PostCodeGroupId = PostCodeGroupId;
                        }
                        return postCodeGroupLine;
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
    }
}

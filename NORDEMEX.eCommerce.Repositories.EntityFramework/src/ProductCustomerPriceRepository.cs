/*
 * Runs stored procedures that build and clear per-customer product prices, each over a
 * SqlConnection created from a connection string the caller supplies. GenerateProductPricesUser
 * chooses the procedure variant from BOSystemId and runs it for one user.
 * PurgeProductCustomerPrice runs a purge procedure that takes no parameters. Ordinary entity reads
 * and writes for ProductCustomerPrice come from the GenericRepository base.
 */
using System;
using System.Linq;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Extensions;
using System.Data.SqlClient;
using System.Data;
using NORDEMEX.eCommerce.Domain;
namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	public class ProductCustomerPriceRepository :  GenericRepository<ProductCustomerPrice>, IProductCustomerPriceRepository
    {

        public ProductCustomerPriceRepository(IODSDbContext context) : base(context)
        {

        }

        public bool GenerateProductPricesUser(string eCommerceConnectionString, string BOSystemId, int userId)
        {

            using (SqlConnection con = NORDEMEX.eCommerce.Domain.Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                using (SqlCommand cmd = con.CreateCommand())
                {
                    // Matching ignores case and surrounding spaces: " Astute " and "SAPB1V1" match
                    // exactly, and any id containing "sage", such as "Sage200", selects the Sage
                    // procedure. Any other id leaves CommandText empty, so ExecuteNonQuery throws,
                    // and a null id throws at Trim.
                    if (BOSystemId.Trim().ToLower() == "astute")
                        cmd.CommandText = "Sp_NORDEMEX_eCommerce_Generate_Prices_Account_Astute";
                    else if (BOSystemId.Trim().ToLower() == "sapb1v1")
                        cmd.CommandText = "Sp_NORDEMEX_eCommerce_Generate_Prices_Account_Sap";
                    else if (BOSystemId.Trim().ToLower().Contains("sage"))
                        cmd.CommandText = "Sp_NORDEMEX_eCommerce_Generate_Prices_Account_Sage";
                    cmd.Parameters.Add(new SqlParameter("@UserId", SqlDbType.Int) { Value = userId }); ;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();
                    // A return value of true only means the procedure ran; any failure comes back
                    // as an exception, never as false.
                    return true;
                }
            }

        }
        public void PurgeProductCustomerPrice(string eCommerceConnectionString)
        {

            using (SqlConnection con = NORDEMEX.eCommerce.Domain.Connection.CreateSqlConnection(eCommerceConnectionString))
            {
                try
                {
                    using (SqlCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "[dbo].[Sp_NORDEMEX_eCommerce_Purge_ProductCustomerPrice]";
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = 0;
                        cmd.ExecuteNonQuery();

                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // The connection is closed through the shared Connection helper even when the
                    // purge throws, before the using block disposes it.
                    Connection.CloseConnection(con);
                }
            }
        }

    }
}

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using log4net;
using log4net.Config;
using NORDEMEX.eCommerce.Integration.Services;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXAstutes;

namespace NORDEMEX.eCommerce.Integration.Start
{
    /// <summary>
    /// Runs the integration jobs once, as the scheduler would: Execute() of each facade named on
    /// the command line, and the scheduled jobs that have no facade (MFStockPush, FetchStockLevels),
    /// or all of them when none is named. Each job's ServiceConfiguration row still decides whether
    /// it runs. Exit code 0 when every facade ran, 1 when the database is not
    /// reachable or a facade threw, 2 for an unknown name.
    /// </summary>
    public static class Program
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(Program));

        public static int Main(string[] args)
        {
            XmlConfigurator.Configure();
            var connectionString = ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"];
            if (connectionString == null)
            {
                logger.Error("No NORDEMEXDbContext connection string in the configuration.");
                return 1;
            }
            return Run(connectionString.ConnectionString, args);
        }

        public static int Run(string eCommerceConnectionString, string[] jobNames)
        {
            var jobs = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase)
            {
                { "SageIntegration", () => new SageIntegration(eCommerceConnectionString).Execute() },
                { "Sagev1000v2Integration", () => new Sagev1000v2Integration(eCommerceConnectionString).Execute() },
                { "Sagev1000v3Integration", () => new Sagev1000v3Integration(eCommerceConnectionString).Execute() },
                { "Sagev1000v4Integration", () => new Sagev1000v4Integration(eCommerceConnectionString).Execute() },
                { "NORDEMEXSapB1v1Integration", () =>
                    {
                        var sapB1 = new NORDEMEXSapB1v1Integration(eCommerceConnectionString);
                        sapB1.Execute();
                        // Sending the web orders to SAP B1 is the facade caller's job, beside Execute.
                        logger.Info(sapB1.ExportSalesOrderV3().Message);
                    } },
                { "NORDEMEXTasksIntegration", () => new NORDEMEXTasksIntegration(eCommerceConnectionString).Execute() },
                { "ChannelUtilityIntegration", () => new ChannelUtilityIntegration(eCommerceConnectionString).Execute() },
                { "MFStockPush", () => new MFStockLevelsManagement(eCommerceConnectionString).MFStockPush() },
                { "FetchStockLevels", () => new FetchStockLevelsManagement(eCommerceConnectionString).FetchStockLevels() }
            };

            var names = jobNames != null && jobNames.Length > 0 ? jobNames : jobs.Keys.ToArray();
            var unknown = names.Where(n => !jobs.ContainsKey(n)).ToList();
            if (unknown.Any())
            {
                logger.Error("Unknown job " + string.Join(", ", unknown) + "; known jobs: " + string.Join(", ", jobs.Keys));
                return 2;
            }

            try
            {
                using (var connection = new SqlConnection(eCommerceConnectionString))
                    connection.Open();
            }
            catch (Exception ex)
            {
                logger.Error("The database of the NORDEMEXDbContext connection string is not reachable: " + ex.Message);
                return 1;
            }

            int result = 0;
            foreach (var name in names)
            {
                logger.Info("Starting " + name);
                try
                {
                    jobs[name]();
                    logger.Info("Finished " + name);
                }
                catch (Exception ex)
                {
                    logger.Error(name + " failed", ex);
                    result = 1;
                }
            }
            return result;
        }
    }
}

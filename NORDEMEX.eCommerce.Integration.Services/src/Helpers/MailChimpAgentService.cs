/*
 * Implements IMailChimpAgentService with a single lookup method. That method hands back a new,
 * default DBConfigurationModel without reading any data source.
 */
using Newtonsoft.Json;
using System;
using log4net;
using System.Net.Http;
using System.Net.Http.Headers;
using NORDEMEX.Web;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using NORDEMEX.eCommerce.Utils;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using System.Web;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.Common.Repositories;
using MailChimp;
using MailChimp.Lists;
using System.Data.Entity.Infrastructure;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    public class MailChimpAgentService : IMailChimpAgentService
    {
        /// <summary>
        /// Whatever Client_Url is, the result has DB_ClientId 0 and null strings. The catch
        /// rethrows with a bare throw, which keeps the original stack trace.
        /// </summary>
        public DBConfigurationModel GetDBConfiguration(string Client_Url)
        {
            try
            {
                var lc_data = new DBConfigurationModel();
                return lc_data;
            }

            catch (Exception)
            {
                throw;
            }

        }
    }



}

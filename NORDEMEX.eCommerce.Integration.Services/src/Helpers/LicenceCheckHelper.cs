/*
 * Decides whether the number of orders stamped in the current month stays within a licensed limit
 * held in system configuration.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories;
using System;
using System.Linq;
using System.Web;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    public class LicenceCheckHelper
    {
        /// <summary>
        /// checks the order limit for the month and compare with the
        /// licensed nuumber of lines.
        /// </summary>
        public bool OrderLimit(ISystemConfigurationRepository systemConfigurationRepository, IUserOrderHistoryHeaderRepository userOrderHistoryHeaderRepository)
        {
            bool withInLimit = false;
            // The row must match all three category fields; if none does, withInLimit stays false
            // and OrderLimit returns false.
            SystemConfiguration licenceLimit = systemConfigurationRepository.Query.Where(x => x.MainCategory == "Order Settings" && x.SubCategory == "Licenced Limit" && x.SystemConfigType == "LicencedNumberOfLines").FirstOrDefault();
            if (licenceLimit != null)
            {
                // Counts order history headers, not their lines, whose stamp falls in the current
                // calendar year and month by the local clock.
                int orderLinesLimitCount = userOrderHistoryHeaderRepository.Query.Where(x => x.DateTimeStamp.Year == DateTime.Now.Year && x.DateTimeStamp.Month == DateTime.Now.Month).Count();
                int definedLicensedLines = 0;
                // A non-numeric value leaves the limit at 0, so only a month with no orders
                // passes; with "100", 100 headers returns true and 101 returns false.
                int.TryParse(licenceLimit.SystemConfigColumn1, out definedLicensedLines);
                if (orderLinesLimitCount <= definedLicensedLines)
                {
                    withInLimit = true;
                }
            }
            return withInLimit;
        }
    }
}

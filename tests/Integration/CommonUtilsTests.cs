using System;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using Xunit;

namespace NORDEMEX.Tests.Integration
{
    public class CommonUtilsTests
    {
        // Email templates name their addresses by EmailType as the WebContent rows store them.
        [Fact]
        public void EmailAddressJoinsTheCompanyAndUserAddressesNamedByTheTemplate()
        {
            var company = new CompanyDetail { CompanyEmailSales = "sales@127.0.0.1", CompanyEmailSupport = "support@127.0.0.1" };

            Assert.Equal("support@127.0.0.1,sales@127.0.0.1,user@127.0.0.1",
                CommonUtils.EmailAddress("CompanyEmailSupport,CompanyEmailSales,UserEmailAddress", company, "user@127.0.0.1"));
            Assert.Equal("", CommonUtils.EmailAddress("Sales", company, "user@127.0.0.1"));
        }

        // A daily job's clock time (Flag T) may carry AM or PM; it runs as the same 24-hour time,
        // and the configuration keeps the time as stored.
        [Fact]
        public void DailyJobTimeWithAmOrPmRunsAtTheSameTwentyFourHourTime()
        {
            var utils = new CommonUtils(Db.ConnectionString);
            Func<string, bool> due = time => utils.GetJobRunTime(new ServiceConfiguration { Flag = "T", IntervalHours = time, DateTimeStamp = DateTime.Now.Date.AddDays(-1) });
            for (int hour = 1; hour < 12; hour++)
                Assert.Equal(due(hour + 12 + ":00"), due(hour + ":00PM"));
            Assert.Equal(due("0:00"), due("12:00AM"));

            var job = new ServiceConfiguration { Flag = "T", IntervalHours = "2:30PM", DateTimeStamp = DateTime.Now };
            utils.GetJobRunTime(job);
            Assert.Equal("2:30PM", job.IntervalHours);
        }
    }
}

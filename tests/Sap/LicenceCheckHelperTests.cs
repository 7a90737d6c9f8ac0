using System;
using System.Collections.Generic;
using System.Linq;
using NORDEMEX.Common.Domain;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Integration.Services.Helpers;
using NORDEMEX.eCommerce.Repositories;
using Xunit;

namespace NORDEMEX.Tests.Sap
{
    // The order limit that SalesOrderManagementNORDEMEXSapB1v3 checks before each SAP export, read
    // from in-memory rows (the export refused for want of a licence row is in SapB1IntegrationTests).
    public class LicenceCheckHelperTests
    {
        private class Rows<T> : IGenericRepository<T> where T : Entity
        {
            public List<T> Items = new List<T>();
            public IQueryable<T> Query { get { return Items.AsQueryable(); } }
            public void Add(T entity) { Items.Add(entity); }
            public void Delete(T entity) { Items.Remove(entity); }
            public void SaveChanges() { }
        }

        private class SystemConfigurations : Rows<SystemConfiguration>, ISystemConfigurationRepository { }

        private class OrderHeaders : Rows<UserOrderHistoryHeaderDetail>, IUserOrderHistoryHeaderRepository { }

        [Fact]
        public void UnreadableLicenceValueRefusesThisMonthsOrder()
        {
            var configurations = new SystemConfigurations();
            configurations.Add(new SystemConfiguration { MainCategory = "Order Settings", SubCategory = "Licenced Limit", SystemConfigType = "LicencedNumberOfLines", SystemConfigColumn1 = "unlimited" });
            var orders = new OrderHeaders();
            orders.Add(new UserOrderHistoryHeaderDetail { DateTimeStamp = DateTime.Now });

            Assert.False(new LicenceCheckHelper().OrderLimit(configurations, orders));
        }
    }
}

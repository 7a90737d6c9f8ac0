using System;
using System.Collections.Generic;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Extensions;
using Xunit;

namespace NORDEMEX.Tests.Domain
{
    public class UtilityExtensionsTests
    {
        [Fact]
        public void StringRulesTrimCutAndParse()
        {
            Assert.Equal("abc", "  abcdef ".TrimContent(3));
            Assert.Equal("", ((string)null).StringNullToEmpty());
            Assert.Equal(0, "x1".StringNullToInt());
            Assert.Equal(123.4m, "123.456".StringNullToDecimal(5));
            Assert.Equal(1.01m, "1.005".StringNullToDecimal(0, true, 2));
        }

        [Fact]
        public void PastDeliveryDateMovesToTomorrow()
        {
            Assert.True(DateTime.Now.AddDays(-3).GetDeliveryDate() > DateTime.Now);
            var future = DateTime.Now.AddDays(5);
            Assert.Equal(future, future.GetDeliveryDate());
        }

        [Fact]
        public void SafeHtmlFragmentDropsScript()
        {
            var safe = "<b>ok</b><script>alert(1)</script>".GetSafeHtmlFragment();
            Assert.Contains("<b>ok</b>", safe);
            Assert.DoesNotContain("script", safe);
        }

        // An entity of a stored one's type and Id is found in a set; new entities (Id 0) all stay in
        // one, and one added new is still found there once saving gives it its Id.
        [Fact]
        public void EntityIsFoundInASetByItsIdAndNewOnesStayApart()
        {
            var saved = new DataExchange();
            var order = new UserOrderHistoryHeaderDetail { DataExchanges = { saved, new DataExchange() } };
            saved.Id = 5;

            Assert.Contains(new DataExchange { Id = 9 }, new HashSet<DataExchange> { new DataExchange { Id = 9 } });
            Assert.Equal(2, order.DataExchanges.Count);
            Assert.Contains(saved, order.DataExchanges);
        }
    }
}

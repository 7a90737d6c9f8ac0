using System;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Integration.Services;
using Xunit;

namespace NORDEMEX.Tests.ChannelUnity
{
    // ChannelUtilityIntegration.Execute as the integration start runs it, with ChannelUnity
    // answered by a FakeEndpoint at the appSettings ChannelUnityEventUrl of tests/App.config.
    public class ChannelUtilityIntegrationTests
    {
        // The groups are sent as ChannelUnity categories; only its "OK" makes the run a success.
        [Theory]
        [InlineData(" ok ", DataExchangeStatusType.Processed)]
        [InlineData("Invalid merchant", DataExchangeStatusType.Error)]
        public void ExecuteSendsTheGroupsAsCategoriesAndRecordsChannelUnitysAnswer(string status, DataExchangeStatusType recorded)
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 16);
            var job = Db.AddJob("ChannelUtility", "SendCategoryData");
            var account = Db.Sql("INSERT System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, SystemConfigColumn3, SystemConfigColumn4, SystemConfigColumn5, SystemConfigColumn6, SystemConfigColumn7, SystemConfigColumn8, SystemConfigColumn9, DateTimeStamp) " +
                                 "VALUES ('3rd Party Integrations', 'ChannelUnity', 'ChannelUnity', @p0, 'u', 'p', 'k', 'http://127.0.0.1/shop', 's', '1', '2', '1', GETDATE())", tag);
            var group = Db.Sql("INSERT All_Groups (GroupName, DateTimeStamp, ProductLayoutType) VALUES (@p0, GETDATE(), 0)", tag);
            var link = Db.Sql("INSERT Product_Links (GroupId, DateTimeStamp) VALUES (@p0, GETDATE())", group);
            try
            {
                using (var channelUnity = new FakeEndpoint(18092) { Reply = "<ChannelUnity><Status>" + status + "</Status></ChannelUnity>" })
                {
                    new ChannelUtilityIntegration(Db.ConnectionString).Execute();

                    var request = Assert.Single(channelUnity.Requests);
                    Assert.Contains("<MerchantName>" + tag + "</MerchantName>", request);
                    Assert.Contains("<RequestType>CategoryData</RequestType>", request);
                    Assert.Contains("<ID>" + (group == 1 ? 111111 : group) + "</ID>", request);
                    Assert.Contains("<Name>" + tag + "</Name>", request);
                }
                Assert.Equal(1, Db.Count("Data_Exchange", "ServiceConfigurationId = @p0 AND Status = @p1", job, (int)recorded));
            }
            finally
            {
                Db.RemoveJob(job);
                Db.Sql("DELETE Product_Links WHERE ProductDetailLinkId = @p0; DELETE All_Groups WHERE GroupId = @p1; DELETE System_Configuration WHERE SystemConfigID = @p2", link, group, account);
            }
        }
    }
}

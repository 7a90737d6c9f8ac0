using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using NORDEMEX.eCommerce.Integration.Services.Sagev1000;
using Xunit;

namespace NORDEMEX.Tests.Sage
{
    public class SageServiceClientTests
    {
        // The free stock lookup that SageIntegration.GetFreeStockLevelAsValue rests on, answered
        // by a one-shot SOAP listener on 127.0.0.1 in place of the Sage web service.
        [Fact]
        public void FreeStockRequestCarriesItemAndWarehouseAndReplyRowsAreRead()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();

            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            string request = null;
            var server = Task.Run(() =>
            {
                var context = listener.GetContext();
                request = new StreamReader(context.Request.InputStream).ReadToEnd();
                byte[] reply = Encoding.UTF8.GetBytes(
                    "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                    "<GetFreeStockResponse xmlns=\"http://fusion.com/sagedatav1/\"><stockResponse><GetFreeStockResult>" +
                    "<row><FreeStockQuantity>12.5</FreeStockQuantity></row><row><FreeStockQuantity>3</FreeStockQuantity></row>" +
                    "</GetFreeStockResult></stockResponse></GetFreeStockResponse></s:Body></s:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            });

            var client = new ServiceClient(new BasicHttpBinding(), new EndpointAddress(url));
            GetFreeStockResponseType result = client.GetFreeStock(new GetFreeStockType { ItemCode = "SKU-1", WhsCode = "01" });
            server.Wait();
            listener.Stop();

            Assert.Contains("GetFreeStockRequest", request);
            Assert.Contains("<ItemCode>SKU-1</ItemCode>", request);
            Assert.Contains("<WhsCode>01</WhsCode>", request);
            Assert.Equal(new[] { "12.5", "3" }, System.Array.ConvertAll(result.GetFreeStockResult, r => r.FreeStockQuantity));
        }
    }
}

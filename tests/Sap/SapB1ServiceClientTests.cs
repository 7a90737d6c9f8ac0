using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using Xunit;

namespace NORDEMEX.Tests.Sap
{
    public class SapB1ServiceClientTests
    {
        // The order push of SalesOrderManagementNORDEMEXSapB1v3.ExportSalesOrderV3, answered by a
        // one-shot SOAP listener on 127.0.0.1 in place of the SAP B1 service.
        [Fact]
        public void CreateOrderSendsHeaderAndLinesAndReadsSalesOrderNumber()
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
                    "<Confirmation xmlns=\"http://tempuri.org/\"><success>true</success><SONumber>4711</SONumber></Confirmation>" +
                    "</s:Body></s:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            });

            var client = new ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient(new BasicHttpBinding(), new EndpointAddress(url));
            ConfirmationType confirmation = client.ODSUKCreateOrder(new CreateOrderType
            {
                Company = "SBO",
                Header = new CreateOrderTypeHeader { CustomerCode = "C001", U_ODSUK_WebOrderId = "42" },
                Lines = new[] { new CreateOrderTypePos { LineNum = 0, ItemCode = "SKU-1", Quantity = "2" } }
            });
            server.Wait();
            listener.Stop();

            Assert.Contains("<CreateOrder xmlns=\"http://tempuri.org/\">", request);
            Assert.Contains("<CustomerCode>C001</CustomerCode>", request);
            Assert.Contains("<ItemCode>SKU-1</ItemCode>", request);
            Assert.Equal("4711", confirmation.SONumber);
        }
    }
}

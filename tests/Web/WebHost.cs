/*
 * Hosts an ASP.NET application inside the test process. Start copies the build's assemblies and
 * the named site files into a folder, sets its Web.config connection string, and creates an
 * application host there. It returns a proxy to a WebHost in the new application domain, so Send
 * runs inside that domain. Send passes each call through a Request, which supplies the body and
 * records the status code and Location header while the page text goes to a StringWriter.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Xml.Linq;

namespace NORDEMEX.Tests.Web
{
    // A web part hosted by ASP.NET in this process (its helpers need a real HttpContext): a copy of
    // the part's site files, its NORDEMEXDbContext pointed at the tests' database, with this build's
    // assemblies as its bin.
    public class WebHost : MarshalByRefObject
    {
        /// <summary>
        /// Only the status code and the Location header are kept from the response; every other
        /// response header is ignored.
        /// </summary>
        class Request : SimpleWorkerRequest
        {
            readonly string verb, contentType;
            readonly byte[] body;
            public int Status;
            public string Location;

            public Request(string verb, string page, string contentType, string body, TextWriter output) : base(page, "", output)
            {
                this.verb = verb;
                this.contentType = contentType;
                // A null body becomes an empty array, so the Content-Length header reads "0".
                this.body = Encoding.UTF8.GetBytes(body ?? "");
            }

            public override string GetHttpVerbName() { return verb; }
            public override string GetKnownRequestHeader(int index)
            {
                return index == HeaderContentType ? contentType : index == HeaderContentLength ? body.Length.ToString() : base.GetKnownRequestHeader(index);
            }
            public override byte[] GetPreloadedEntityBody() { return body; }
            public override int GetPreloadedEntityBodyLength() { return body.Length; }
            public override int GetTotalEntityBodyLength() { return body.Length; }
            /// <summary>
            /// The whole body is handed over at once, so the runtime never asks for more of it.
            /// </summary>
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
            public override void SendKnownResponseHeader(int index, string value) { if (index == HeaderLocation) Location = value; }
        }

        /// <summary>
        /// "status location" on the first line, then the response body.
        /// </summary>
        public string Send(string verb, string page, string contentType = null, string body = null)
        {
            var output = new StringWriter();
            var request = new Request(verb, page, contentType, body, output);
            HttpRuntime.ProcessRequest(request);
            // A redirect to the root gives "302 /" as the first line. A missing Location leaves a
            // trailing space, and Status stays 0 if SendStatus never ran.
            return request.Status + " " + request.Location + "\n" + output;
        }

        public static WebHost Start(string part, string site, params string[] files)
        {
            var build = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            foreach (var file in Directory.GetFiles(build, "*.dll"))
                File.Copy(file, Path.Combine(site, "bin", Path.GetFileName(file)));
            foreach (var file in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(site, file)));
                // Each file is read from the part's folder, four levels above the build folder,
                // and keeps its relative path in site.
                File.Copy(Path.Combine(build, "../../../..", part, file), Path.Combine(site, file));
            }
            var config = XDocument.Load(Path.Combine(site, "Web.config"));
            // Only the first add element under connectionStrings is changed.
            config.Root.Element("connectionStrings").Element("add").SetAttributeValue("connectionString", Db.ConnectionString);
            config.Save(Path.Combine(site, "Web.config"));
            return (WebHost)ApplicationHost.CreateApplicationHost(typeof(WebHost), "/", site);
        }
    }
}

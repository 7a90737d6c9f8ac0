using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Configuration;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace NORDEMEX.Tests
{
    // The rows a test adds to the database at the NORDEMEXDbContext connection string.
    internal static class Db
    {
        public static readonly string ConnectionString = ConfigurationManager.ConnectionStrings["NORDEMEXDbContext"].ConnectionString;

        // Runs the statement with @p0, @p1 ... and gives its first value, else the identity it made.
        public static int Sql(string commandText, params object[] values)
        {
            using (var connection = new SqlConnection(ConnectionString))
            using (var command = new SqlCommand(commandText + "; SELECT CAST(SCOPE_IDENTITY() AS int)", connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                connection.Open();
                var value = command.ExecuteScalar();
                return value == null || value is DBNull ? 0 : Convert.ToInt32(value);
            }
        }

        public static int Count(string table, string where, params object[] values)
        {
            return Sql("SELECT COUNT(*) FROM " + table + " WHERE " + where, values);
        }

        // An enabled job that is due on every check (last run long ago) and keeps 30 days, in place of
        // the job's row of the schema's migration rows; their other jobs of the type (stamped when the
        // database was made) go off, so that only the jobs the test adds run.
        public static int AddJob(string serviceType, string serviceName)
        {
            RemoveJob(Sql("SELECT ServiceConfigurationId FROM Service_Configuration WHERE ServiceType = @p0 AND ServiceName = @p1", serviceType, serviceName));
            return Sql("UPDATE Service_Configuration SET Enabled = 0 WHERE ServiceType = @p0 AND DateTimeStamp > '2000-01-01'; INSERT Service_Configuration (ServiceType, ServiceName, Enabled, PurgeNoOfDays, UpdateDateTimeOnFailure, DateTimeStamp, LatestServiceUpdateDateTimeStamp, LoggingEnabled, IntervalMinutes, Flag, Alert) " +
                       "VALUES (@p0, @p1, 1, 30, 1, '2000-01-01', '2000-01-01', 0, 0, 'I', 0)", serviceType, serviceName);
        }

        public static void RemoveJob(int serviceConfigurationId)
        {
            Sql("DELETE Data_Exchange_Audit WHERE DataExchangeId IN (SELECT DataExchangeId FROM Data_Exchange WHERE ServiceConfigurationId = @p0); " +
                "DELETE Data_Exchange_Message WHERE DataExchangeId IN (SELECT DataExchangeId FROM Data_Exchange WHERE ServiceConfigurationId = @p0); " +
                "DELETE Data_Exchange WHERE ServiceConfigurationId = @p0; DELETE Service_Configuration WHERE ServiceConfigurationId = @p0", serviceConfigurationId);
        }
    }

    // An HTTP listener on 127.0.0.1 in place of an outside service: it keeps each request (path,
    // SOAPAction and decoded body) and answers every one with Status and Reply, or with what
    // ReplyTo gives for the request when set.
    internal sealed class FakeEndpoint : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly List<string> Requests = new List<string>();
        public readonly string Url;
        public string Reply = "";
        public Func<string, string> ReplyTo;
        public int Status = 200;

        public FakeEndpoint(int port = 0)
        {
            if (port == 0) port = StandIn.FreePort();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() => { try { while (true) Answer(listener.GetContext()); } catch (Exception) { } }) { IsBackground = true }.Start();
        }

        private void Answer(HttpListenerContext context)
        {
            string request = context.Request.Url.AbsolutePath + " " + context.Request.Headers["SOAPAction"] + " " + HttpUtility.UrlDecode(new StreamReader(context.Request.InputStream).ReadToEnd());
            lock (Requests) Requests.Add(request);
            byte[] reply = Encoding.UTF8.GetBytes(ReplyTo == null ? Reply : ReplyTo(request));
            context.Response.StatusCode = Status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    // A stand-in program of stubs/ (built beside the tests, in the same BUILD_SLOT), run for a test on
    // the port given or a free one of 127.0.0.1 with a copy of the given data file (none: a folder it
    // makes, as Smtp's for its mails), so what it records stays out of the tree:
    // dotnet stubs/<program>/bin/Debug/net10.0/<program>.dll <name> --port <port> --data <copy>.
    internal sealed class StandIn : IDisposable
    {
        private readonly Process process;
        public readonly string DataFile = Path.GetTempFileName();
        public readonly string Url;

        public StandIn(string program, string name, string dataFile, int port = 0)
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "NORDEMEX.slnx"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            var slot = Environment.GetEnvironmentVariable("BUILD_SLOT");
            var dll = Path.Combine(root, "stubs", program, string.IsNullOrEmpty(slot) ? "bin" : "bin." + slot, "Debug", "net10.0", program + ".dll");
            if (dataFile == null) File.Delete(DataFile);
            else File.Copy(Path.Combine(root, dataFile), DataFile, true);
            if (port == 0) port = FreePort();
            Url = "http://127.0.0.1:" + port + "/";
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" " + name + " --port " + port + " --data \"" + DataFile + "\"") { UseShellExecute = false });
            for (var tries = 0; ; tries++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) return;
                }
                catch (SocketException) when (tries < 200 && !process.HasExited)
                {
                    Thread.Sleep(100);
                }
            }
        }

        // The Smtp stand-in on the port of system.net/mailSettings, where the code's mails go; its
        // DataFile is the folder of the mails.
        public static StandIn Smtp()
        {
            return new StandIn("Services", "Smtp", null, ((SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp")).Network.Port);
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.Dispose();
            if (Directory.Exists(DataFile)) Directory.Delete(DataFile, true);
            else File.Delete(DataFile);
        }
    }
}

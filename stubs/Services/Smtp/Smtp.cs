// Stands in for the SMTP server that the tasks' mails go to (CommonUtils.SendMail through system.net/mailSettings;
// the integration Start's App.config: 127.0.0.1:2525): the netDumbster package takes each message, and this writes it as
// received (headers and body) to a file of its folder, the setting "Data", named by the time it came.
using System.Net;
using netDumbster.smtp;

namespace StandIns;

sealed class Smtp : IStandIn
{
    SimpleSmtpServer server;
    int count;

    public void Start(int port, string folder)
    {
        Directory.CreateDirectory(folder);
        server = Configuration.Configure().WithAddress(IPAddress.Loopback).WithPort(port).Build();
        server.MessageReceived += (_, e) =>
        {
            File.WriteAllText(Path.Combine(folder, $"{DateTime.Now:yyyyMMdd-HHmmss}-{Interlocked.Increment(ref count)}.eml"), e.Message.Data);
            server.ClearReceivedEmail();
        };
    }
}

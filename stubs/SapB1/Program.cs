// Stand-in for SAP Business One's integration service (B1i): one program, its port, data file and MailChimp's address in
// appsettings.json. See SapB1.cs and ../Services/Host.cs.
namespace StandIns;

static class Program
{
    static int Main(string[] args) => Host.Run(args);
}

// Stand-in for the Sage 1000 web services: port, data file and MailChimp's address in appsettings.json.
// See Sage1000.cs and ../Services/Host.cs.
namespace StandIns;

static class Program
{
    static int Main(string[] args) => Host.Run(args);
}

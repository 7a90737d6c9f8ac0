// Stand-ins for the smaller outside services: one program, one folder a service (its class and data
// file), ports and data files in appsettings.json. See Host.cs.
namespace StandIns;

static class Program
{
    static int Main(string[] args) => Host.Run(args);
}

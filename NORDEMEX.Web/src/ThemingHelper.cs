/*
 * Maps a request host name to a layout view path and a connection-string name, falling back to
 * fixed defaults for hosts not listed.
 */
using System.Collections.Generic;

namespace NORDEMEX.Web
{
    public static class ThemingHelper
    {
        static Dictionary<string, string> layouts;
        static Dictionary<string, string> connections;

        static ThemingHelper()
        {
            layouts = new Dictionary<string, string>
            {
                { "localhost", "~/Views/Shared/_Layout.cshtml" },
            };
            connections = new Dictionary<string, string>
            {
                { "localhost", "NORDEMEXDbContext" },
            };
        }

        public static string Layout(string host)
        {
            // The lookup uses the dictionary's default case-sensitive comparer, so an unlisted
            // spelling of a host gets the default layout.
            return layouts.ContainsKey(host) ? layouts[host] : "~/Views/Shared/_Layout.cshtml";
        }

        public static string ConnectionString(string host)
        {
            return connections.ContainsKey(host) ? connections[host] : "NORDEMEXDbContext";
        }
    }
}

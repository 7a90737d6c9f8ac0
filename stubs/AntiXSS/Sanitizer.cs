// Stand-in for the AntiXSS library's Sanitizer (no registry serves AntiXSS): only the member the
// project calls, handing the work on to the HtmlSanitizer package.
using Ganss.Xss;

namespace Microsoft.Security.Application
{
    public static class Sanitizer
    {
        public static string GetSafeHtmlFragment(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }
            return new HtmlSanitizer().Sanitize(input);
        }
    }
}

// Stands in for Utils of GALREVAN.Framework.Common, the maker's framework library, not to be had here.
using System.Text.RegularExpressions;

namespace GALREVAN.Framework.Common;

public static class Utils
{
    public static string StripHTML(string input)
    {
        return Regex.Replace(input, "<[^>]*>", string.Empty);
    }
}

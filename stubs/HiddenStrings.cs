/*
 * Stand-in for the obfuscator's hidden-string tables and start-up calls. The program reads its own
 * texts, keys and resource names from encrypted tables that are not decoded here: every id answers
 * string.Empty, and the warm-up calls, which have no visible effect, do nothing.
 */
namespace StringResources
{
    internal static class StringTable
    {
        internal static string rLdcoQXjdLZ(int id) => string.Empty;

        internal static string GetString(int id) => string.Empty;
    }
}

namespace StringTable
{
    internal static class StringLookup
    {
        internal static string HmSYV5FcJ9g(int id) => string.Empty;

        internal static string GetString(int id) => string.Empty;
    }
}

namespace App.Bootstrap
{
    internal static class Loader
    {
        internal static void Warmup()
        {
        }
    }
}

namespace App.Bootstrap.Startup
{
    internal static class Loader
    {
        internal static void Warmup()
        {
        }
    }
}

namespace ContextMenus
{
    partial class DisabledContextMenuHandler
    {
        internal static void LrtddP8UHcpxMKVNkm2b(object o)
        {
        }
    }
}

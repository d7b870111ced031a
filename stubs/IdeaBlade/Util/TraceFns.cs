// Stands in for IdeaBlade (DevForce classic) persistence: trace helpers.
using System.Diagnostics;

namespace IdeaBlade.Util
{
    public static class TraceFns
    {
        public static void WriteLineIf(bool condition, string message)
        {
            Trace.WriteLineIf(condition, message);
        }
    }
}

using System;
using System.Diagnostics;

namespace EntityServices
{
    /// <summary>Builds the timing lines that callers add to their logs.</summary>
    public static class LogLineUtil
    {
        /// <summary>"message: 12 ms" from a stopwatch; restarts it when restart is true, so the next line times the next step.</summary>
        public static string Timing(this string message, ref Stopwatch stopwatch, bool restart = true)
        {
            var line = Timing(message, stopwatch.Elapsed);
            if (restart)
                stopwatch.Restart();
            return line;
        }

        /// <summary>"message: 12 ms" since the given start; moves the start to now when restart is true.</summary>
        public static string Timing(this string message, ref DateTime start, bool restart = true)
        {
            var now = DateTime.Now;
            var line = Timing(message, now - start);
            if (restart)
                start = now;
            return line;
        }

        public static string Timing(this string message, TimeSpan elapsed)
        {
            return $"{message}: {elapsed.TotalMilliseconds:0} ms";
        }
    }
}

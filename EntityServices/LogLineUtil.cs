using System.Diagnostics;

namespace EntityServices
{
    /// <summary>
    /// Builds timing lines for the trace log.
    /// </summary>
    public static class LogLineUtil
    {
        /// <summary>
        /// Returns "label: N ms" for the stopwatch's elapsed time, then starts a new stopwatch in its
        /// place unless stopStopper is false.
        /// </summary>
        public static string Timing(string label, ref Stopwatch stopwatch, bool stopStopper = true)
        {
            string line = $"{label}: {stopwatch.Elapsed.TotalMilliseconds:0} ms";
            if (stopStopper)
            {
                stopwatch.Stop();
                stopwatch = Stopwatch.StartNew();
            }
            return line;
        }
    }
}

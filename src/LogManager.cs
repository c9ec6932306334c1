namespace TordefenUtils
{
    /// <summary>
    /// Sends log messages through System.Diagnostics.Trace, with the level as the category, so a
    /// caller's trace listener receives lines such as "CRITICAL: Error parsing word".
    /// </summary>
    public static class LogManager
    {
        public enum LOGLEVEL
        {
            CRITICAL
        }

        public static void Trace(string message, LOGLEVEL level)
        {
            System.Diagnostics.Trace.WriteLine(message, level.ToString());
        }
    }
}

namespace DiveLogModels
{
    /// <summary>
    /// One sample of a dive log, filled by a caller's ParseSampleDelegate.
    /// </summary>
    public class DiveLogSample
    {
    }
}

namespace DiveLogModels
{
    /// <summary>
    /// A parsed dive log, filled by a caller's ParseRecordDelegate.
    /// </summary>
    public class DiveLog
    {
        public DiveLogHeader DiveLogHeader { get; set; }
    }
}

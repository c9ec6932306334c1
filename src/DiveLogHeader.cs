namespace DiveLogModels
{
    /// <summary>
    /// The header of a dive log.
    /// </summary>
    public class DiveLogHeader
    {
        /// <summary>
        /// The header mode code, one of the DiveLogModeUtils MODE_ values.
        /// </summary>
        public int Mode { get; set; }
    }
}

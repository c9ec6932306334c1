/// <summary>
/// Parses dive log error codes.
/// </summary>
namespace CoreParserUtilities
{
    public class DiveLogByteErrorUtil
    {
        /// <summary>
        /// Counted in bits, like ByteOffsets: 8 bytes times 8 gives 64.
        /// </summary>
        private const uint ERROR_CODES_SIZE = 8 * 8;  //8 bytes are allocated for error codes

        /// <summary>
        /// Returns an empty array whatever logData or offset hold.
        /// </summary>
        public static bool[] getErrorCodes(byte[] logData, uint offset)
        {
            return new bool[0];
        }
    }
}

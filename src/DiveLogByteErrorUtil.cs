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
        private const uint ERROR_CODES_SIZE = 8 * ByteOffsets.BYTE;  //8 bytes are allocated for error codes

        /// <summary>
        /// Returns ERROR_CODES_SIZE flags read from the bytes at offset: flag i is bit (i % 8) of
        /// byte offset + i / 8, counted from the least significant bit. There is no length check,
        /// so a short array throws IndexOutOfRangeException.
        /// </summary>
        public static bool[] getErrorCodes(byte[] logData, uint offset)
        {
            bool[] errorCodes = new bool[ERROR_CODES_SIZE];
            for (uint i = 0; i < ERROR_CODES_SIZE; i++)
            {
                errorCodes[i] = ((logData[offset + i / ByteOffsets.BYTE] >> (int)(i % ByteOffsets.BYTE)) & 1) == 1;
            }
            return errorCodes;
        }
    }
}

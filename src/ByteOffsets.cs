/// <summary>
/// This class is meant to be the universal source for DivelogByteOffsets used to parsing binary data into dive logs.
/// 
/// Bit * [size in bits] is the most reliable way to calculate the correct size!
/// </summary>
namespace CoreParserUtilities
{
    /// <summary>
    /// Sizes are counted in bits, so BYTE is 8 and FOUR_BYTES is 32. Divide by BYTE to get a byte
    /// count.
    /// </summary>
    public class ByteOffsets
    {
        //basic sizes
        public const int BIT = 1;
        public const int TWO_BITS = 2 * BIT;
        public const int THREE_BITS = 3 * BIT;
        public const int FOUR_BITS = 4 * BIT;
        public const int FIVE_BITS = 5 * BIT;
        public const int SIX_BITS = 6 * BIT;
        public const int SEVEN_BITS = 7 * BIT;
        public const int BYTE = 8 * BIT;
        public const int TWO_BYTES  = 16 * BIT;
        public const int THREE_BYTES = 24 * BIT;
        public const int FOUR_BYTES = 32 * BIT;
    }
}

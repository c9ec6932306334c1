/*
 * Checks that getErrorCodes turns eight bytes from the offset into 64 flags, least significant bit
 * of each byte first.
 */
using Xunit;

namespace CoreParserUtilities.Tests
{
    public class DiveLogByteErrorUtilTests
    {
        [Fact]
        public void ReadsSixtyFourFlagsLeastSignificantBitFirst()
        {
            // Only bit 0 of index 2 and bit 7 of index 9 are set, so the 0xFF bytes outside must
            // not leak in.
            byte[] bytes = { 0xFF, 0xFF, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x80, 0xFF };
            bool[] flags = DiveLogByteErrorUtil.getErrorCodes(bytes, 2);
            Assert.Equal(64, flags.Length);
            for (int i = 0; i < flags.Length; i++)
            {
                Assert.Equal(i == 0 || i == 63, flags[i]);
            }
        }
    }
}

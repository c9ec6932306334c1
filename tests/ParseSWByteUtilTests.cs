/*
 * Checks the software-byte helpers: a four-byte big-endian serial read two bytes past the offset,
 * and a version byte whose nibbles read as decimal digits.
 */
using System;
using Xunit;

namespace CoreParserUtilities.Tests
{
    public class ParseSWByteUtilTests
    {
        [Fact]
        public void FinalLogSerialNumberIsBigEndianFromOffsetPlusTwo()
        {
            byte[] bytes = { 0xEE, 0xEE, 0xEE, 0x01, 0x02, 0x03, 0x04, 0xEE };
            Assert.Equal(0x01020304u, ParseSWByteUtil.GetFinalLogSerialNumber(bytes, 1));
            // Offset 3 would read indexes 5 to 8 of an eight-byte array, so the call throws.
            Assert.Throws<IndexOutOfRangeException>(() => ParseSWByteUtil.GetFinalLogSerialNumber(bytes, 3));
        }

        [Fact]
        public void VersionTreatsNibblesAsDecimalDigits()
        {
            Assert.Equal(23u, ParseSWByteUtil.VersionFrom2NibbleByte(0x23));
        }
    }
}

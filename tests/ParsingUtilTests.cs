/*
 * Tests the big-endian readers, their signed forms, the temperature byte correction and the ASCII
 * and hex range readers. The past-the-end test adds a TextWriterTraceListener to the global Trace
 * listeners to capture the CRITICAL lines failed reads write, and removes it in finally so later
 * tests don't see it.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace CoreParserUtilities.Tests
{
    public class ParsingUtilTests
    {
        [Fact]
        public void ReadsBigEndianWordsAndQuads()
        {
            byte[] bytes = { 0x12, 0x34, 0x56, 0x78 };
            Assert.Equal(0x1234u, ParsingUtil.ParseWord(bytes, 0));
            // With the third argument 1, offset 1 reads indexes 2 and 3, giving 0x5678.
            Assert.Equal(0x5678u, ParsingUtil.ParseWord(bytes, 1, 1));
            Assert.Equal(0x12345678u, ParsingUtil.ParseQuad(bytes, 0));
        }

        [Fact]
        public void SignedFormsSignExtend()
        {
            byte[] bytes = { 0xFF, 0xFE, 0xFF, 0xFF, 0xFF, 0xFF };
            // 0xFFFE is 65534 unsigned but -2 once sign-extended from 16 bits; four 0xFF bytes
            // give -1.
            Assert.Equal(-2, ParsingUtil.ParseWordAs16BitSigned(bytes, 0));
            Assert.Equal(-1, ParsingUtil.ParseQuadAsSigned(bytes, 2));
        }

        [Fact]
        public void ReadsPastTheEndReturnZeroAndLogCritical()
        {
            byte[] bytes = { 0x12, 0x34, 0x56 };
            StringWriter output = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(output);
            Trace.Listeners.Add(listener);
            try
            {
                // A word at offset 2 needs index 3, past this three-byte array, so both word forms
                // return 0; a quad at offset 0 also needs index 3.
                Assert.Equal(0u, ParsingUtil.ParseWord(bytes, 2));
                Assert.Equal(0, ParsingUtil.ParseWordAs16BitSigned(bytes, 2));
                Assert.Equal(0u, ParsingUtil.ParseQuad(bytes, 0));
                Assert.Equal(0, ParsingUtil.ParseQuadAsSigned(bytes, 0));
                listener.Flush();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            // Each failed read writes one line with its level first, and the newline is swapped
            // for Environment.NewLine because WriteLine ends lines with it.
            string expected = "CRITICAL: Error parsing word\nCRITICAL: Error parsing word\nCRITICAL: Error parsing quad\nCRITICAL: Error parsing quad\n";
            Assert.Equal(expected.Replace("\n", Environment.NewLine), output.ToString());
        }

        [Fact]
        public void CorrectsOnlyTemperaturesAbove127()
        {
            Assert.Equal(127, ParsingUtil.CorrectByteForNegativeTemperature(127));
            // 127 stays as it is, while 128 becomes -26 rather than the two's-complement -128.
            Assert.Equal(-26, ParsingUtil.CorrectByteForNegativeTemperature(128));
        }

        [Fact]
        public void ReadsInclusiveAsciiAndHexRangesAfterLogOffset()
        {
            byte[] bytes = { 0x00, 0x00, (byte)'D', (byte)'I', (byte)'V', 0x0A, 0xFF };
            // Offset 1 plus start 1 through end 3 inclusive covers indexes 2 to 4, "DIV"; start 4
            // through 5 covers indexes 5 and 6, shown as "0AFF".
            Assert.Equal("DIV", ParsingUtil.ParseAsciiToString(bytes, 1, 1, 3));
            Assert.Equal("0AFF", ParsingUtil.ParseAsciiToHexString(bytes, 1, 4, 5));
        }
    }
}

/*
 * Provides big-endian integer readers, a temperature byte correction and byte-to-text conversions
 * for raw dive log data, plus delegate types for record and sample parsers. When the bytes would
 * run past the array end, the word and quad readers log a critical trace through LogManager and
 * return 0. A caller therefore can't tell a short array from a stored zero.
 */
using System;
using TordefenUtils;

namespace CoreParserUtilities
{
    public delegate void ParseRecordDelegate(uint id, Byte[] rawBytes, DiveLogModels.DiveLog diveLog);
    public delegate void ParseSampleDelegate(Byte[] rawBytes, DiveLogModels.DiveLogSample sample);

    public static class ParsingUtil
    {
        private const string HEXADECIMAL_FORMAT = "X2";

        //Convert an unsigned, word (16 bit) from two bytes.
        public static UInt32 ParseWord(byte[] byteArray, uint offset)
        {
            // offset + 1 is the last byte read, so it must be below Length.
            if (offset + 1 >= byteArray.Length)
            {
                LogManager.Trace("Error parsing word", LogManager.LOGLEVEL.CRITICAL);
                return 0;
            }
            return Convert.ToUInt32(byteArray[offset] << 8 | byteArray[offset + 1]);
        }

        //Convert a SIGNED word (16bit) from two bytes.
        public static Int32 ParseWordAs16BitSigned(byte[] byteArray, uint offset)
        {
            if (offset + 1 >= byteArray.Length)
            {
                LogManager.Trace("Error parsing word", LogManager.LOGLEVEL.CRITICAL);
                return 0;
            }
            // The cast through Int16 sign-extends, so bytes 0xFF 0xFE give -2 rather than 65534.
            return (Int16)(byteArray[offset] << 8 | byteArray[offset + 1]);
        }

        //Convert an unsigned, word (16 bit) from two bytes.
        public static UInt32 ParseWord(byte[] entireByteArray, uint recordOffset, uint logOffset)
        {
            // Adds the two offsets and defers to the two-argument overload, which keeps its bounds
            // check.
            return ParseWord(entireByteArray, recordOffset + logOffset);
        }

        //returns the 32 bit value from 4 bytes
        public static UInt32 ParseQuad(byte[] byteArray, uint offset)
        {
            if (offset + 3 >= byteArray.Length)
            {
                LogManager.Trace("Error parsing quad", LogManager.LOGLEVEL.CRITICAL);
                return 0;
            }
            return (UInt32)byteArray[offset] << 24 | (UInt32)byteArray[offset + 1] << 16 | (UInt32)byteArray[offset + 2] << 8 | byteArray[offset + 3];
        }

        //returns the SIGNED 32 bit value from 4 bytes
        public static Int32 ParseQuadAsSigned(byte[] byteArray, uint offset)
        {
            if (offset + 3 >= byteArray.Length)
            {
                LogManager.Trace("Error parsing quad", LogManager.LOGLEVEL.CRITICAL);
                return 0;
            }
            // The bytes are shifted as int, so a first byte of 0x80 or above sets the sign bit;
            // four 0xFF bytes give -1.
            return byteArray[offset] << 24 | byteArray[offset + 1] << 16 | byteArray[offset + 2] << 8 | byteArray[offset + 3];
        }

        //If value is a negative number, add 102 and flip the bit.
        public static int CorrectByteForNegativeTemperature(int value)
        {
            // Values from 128 to 255 get 102 added and are then read as a signed byte in unchecked
            // context: 200 becomes 302, which wraps to 46; 128 becomes 230, which wraps to -26.
            if (value > 127)
            {
                value = (sbyte)(value + 102);
            }
            return value;
        }

        public static string ParseAsciiToString(byte[] logData, uint logOffset, uint startBlockOffset, uint endBlockOffset)
        {
            string retVal = "";
            // Both bounds are inclusive and relative to logOffset, so 2..5 reads four bytes. Each
            // byte becomes the char with the same code, and an index past the array throws.
            for(var i=startBlockOffset;i<=endBlockOffset;i++)
            {
                retVal += ((char)logData[logOffset + i]).ToString();
            }
            return retVal;
        }
        
        public static string ParseAsciiToHexString(byte[] logData, uint logOffset, uint startBlockOffset, uint endBlockOffset)
        {
            string retVal = "";
            for(var i=startBlockOffset;i<=endBlockOffset;i++)
            {
                // Each byte becomes two uppercase hex digits, so 10 gives "0A" and the output is
                // twice the byte count.
                retVal += logData[logOffset + i].ToString(HEXADECIMAL_FORMAT);
            }
            return retVal;
        }
    }
}

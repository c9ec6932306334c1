/*
 * Reads two firmware values from raw log bytes. One is a big-endian 32-bit serial number stored
 * two to five bytes past an offset. The other is a version number packed as two nibbles in one
 * byte.
 */
namespace CoreParserUtilities
{
    public static class ParseSWByteUtil
    {
        //Read just the final log serial number from the logData. -- [DLR_LOG_SERIAL_3]-1;[DLR_LOG_SERIAL_2]-1;[DLR_LOG_SERIAL_1]-1;[DLR_LOG_SERIAL_0]-1;
        private const int FINAL_LOG_SERIAL_1 = 2;
        private const int FINAL_LOG_SERIAL_2 = 3;
        private const int FINAL_LOG_SERIAL_3 = 4;
        private const int FINAL_LOG_SERIAL_4 = 5;

        /// <summary>
        /// Combines bytes offset+2 through offset+5, most significant first. There is no bounds
        /// check, so an array that ends before offset+5 throws.
        /// </summary>
        public static uint GetFinalLogSerialNumber(byte[] logData, uint offset)
        {
            return (uint)logData[offset + FINAL_LOG_SERIAL_1] << 24
                 | (uint)logData[offset + FINAL_LOG_SERIAL_2] << 16
                 | (uint)logData[offset + FINAL_LOG_SERIAL_3] << 8
                 | logData[offset + FINAL_LOG_SERIAL_4];
        }
        
        /// <summary>
        /// Each nibble is read as a decimal digit, so 0x23 gives 2*10+3 = 23. A nibble above 9
        /// still adds its value, so 0x1A gives 20.
        /// </summary>
        public static uint VersionFrom2NibbleByte(byte fwByte)
        {
            byte major = (byte)((fwByte >> 4) & 0xF);
            byte minor = (byte)(fwByte & 0xF);
            return major * 10u + minor;
        }
    }
}

using System;
using System.Diagnostics;
using CoreParserUtilities;
using DiveLogModels;

// A small log made here: each field sits at the offset its read below names.
byte[] log =
{
    0x12, 0x34, 0xFF, 0xFE,                         // 0: word, 2: signed word
    0x00, 0x01, 0xE2, 0x40,                         // 4: quad, also the final log serial number
    0x80,                                           // 8: temperature byte
    (byte)'D', (byte)'I', (byte)'V', (byte)'E',     // 9 to 12: ASCII field
    0x23,                                           // 13: firmware version
    DiveLogModeUtils.MODE_OC_REC, DiveLogModeUtils.OC_REC_SUBMODE_NITROX, 12, // 14: mode, submode, log version
};

Trace.Listeners.Add(new ConsoleTraceListener());

Console.WriteLine($"Word: {ParsingUtil.ParseWord(log, 0)}");
Console.WriteLine($"Signed word: {ParsingUtil.ParseWordAs16BitSigned(log, 2)}");
Console.WriteLine($"Quad: {ParsingUtil.ParseQuad(log, 4)}");
Console.WriteLine($"Temperature: {ParsingUtil.CorrectByteForNegativeTemperature(log[8])}");
Console.WriteLine($"ASCII: {ParsingUtil.ParseAsciiToString(log, 8, 1, 4)} hex: {ParsingUtil.ParseAsciiToHexString(log, 8, 1, 4)}");
Console.WriteLine($"Final log serial number: {ParseSWByteUtil.GetFinalLogSerialNumber(log, 2)}");
Console.WriteLine($"Firmware version: {ParseSWByteUtil.VersionFrom2NibbleByte(log[13])}");
Console.WriteLine($"Mode: {DiveLogModeUtils.GetModeName(log[14], log[15], log[16])}");

ParseRecordDelegate parseHeader = (id, rawBytes, diveLog) => diveLog.DiveLogHeader = new DiveLogHeader { Mode = rawBytes[14] };
DiveLog parsed = new DiveLog();
parseHeader(0, log, parsed);
Console.WriteLine($"Avelo dive: {DiveLogModeUtils.IsAveloDive(parsed)}");

// A read past the array's end returns 0 and logs its CRITICAL line.
Console.WriteLine($"Word past the end: {ParsingUtil.ParseWord(log, (uint)log.Length - 1)}");

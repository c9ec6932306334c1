/*
 * Pins down the mode helpers. They name a header mode from its mode, submode and log version, and
 * map record modes and circuit settings to the mode constants. The last test fills DiveLog objects
 * through a ParseRecordDelegate lambda and checks whether each counts as an Avelo dive.
 */
using DiveLogModels;
using Xunit;

namespace CoreParserUtilities.Tests
{
    public class DiveLogModeUtilsTests
    {
        [Fact]
        public void NamesHeaderModes()
        {
            // Both mode 0 and mode 5 name "CC/BO".
            Assert.Equal("CC/BO", DiveLogModeUtils.GetModeName(0, 0, 0));
            Assert.Equal("CC/BO", DiveLogModeUtils.GetModeName(5, 0, 0));
            // Mode 6 with submode 2 names "OC Rec" at log version 11 but "Nitrox" at 12, so the
            // log version decides the submode's name.
            Assert.Equal("OC Rec", DiveLogModeUtils.GetModeName(6, 2, 11));
            Assert.Equal("Nitrox", DiveLogModeUtils.GetModeName(6, 2, 12));
            Assert.Equal("Avelo", DiveLogModeUtils.GetModeName(12, 0, 0));
            // An unknown header mode gives "None", while an unknown circuit mode below gives
            // "Unknown".
            Assert.Equal("None", DiveLogModeUtils.GetModeName(99, 0, 0));
        }

        [Fact]
        public void NamesSubModesAndCircuitModes()
        {
            Assert.Equal("OC Rec", DiveLogModeUtils.GetOCRecSubModeName(9));
            Assert.Equal("CC/BO", DiveLogModeUtils.GetCircuitModeName(1));
            Assert.Equal("Unknown", DiveLogModeUtils.GetCircuitModeName(9));
        }

        [Fact]
        public void ConvertsRecordModesToHeaderModes()
        {
            // Record modes 0, 1 and 2 map to OC Tec, CC/BO and SC/BO, and any other value gives
            // -1.
            Assert.Equal(DiveLogModeUtils.MODE_OC_TEC, DiveLogModeUtils.HeaderModeFromDiveLogRecordMode(0));
            Assert.Equal(DiveLogModeUtils.MODE_CC_BO_2, DiveLogModeUtils.HeaderModeFromDiveLogRecordMode(1));
            Assert.Equal(DiveLogModeUtils.MODE_SC_BO, DiveLogModeUtils.HeaderModeFromDiveLogRecordMode(2));
            Assert.Equal(-1, DiveLogModeUtils.HeaderModeFromDiveLogRecordMode(3));
        }

        [Fact]
        public void CircuitModeWinsButPredatorStyleLetsSwitchTypeWin()
        {
            // The pair (1, 1) gives OC bailout; with the first argument 0, the second picks SC
            // bailout at 1 and CC bailout at 0.
            Assert.Equal(DiveLogModeUtils.SAMPLE_MODE_OC_BO, DiveLogModeUtils.GetDiveModeValueFromCircuitSetting(1, 1));
            Assert.Equal(DiveLogModeUtils.SAMPLE_MODE_SC_BO, DiveLogModeUtils.GetDiveModeValueFromCircuitSetting(0, 1));
            Assert.Equal(DiveLogModeUtils.SAMPLE_MODE_CC_BO, DiveLogModeUtils.GetDiveModeValueFromCircuitSetting(0, 0));
            Assert.True(DiveLogModeUtils.IsOpenCircuit(1, 1));
            Assert.False(DiveLogModeUtils.IsOpenCircuit(0, 0));
            // Here the second argument wins: (1, 1) gives SC bailout, unlike the circuit-setting
            // form above, and only (1, 0) gives OC Tec.
            Assert.Equal(DiveLogModeUtils.MODE_SC_BO, DiveLogModeUtils.GetPredatorStyleDiveMode(1, 1));
            Assert.Equal(DiveLogModeUtils.MODE_OC_TEC, DiveLogModeUtils.GetPredatorStyleDiveMode(1, 0));
            Assert.Equal(DiveLogModeUtils.MODE_CC_BO_2, DiveLogModeUtils.GetPredatorStyleDiveMode(0, 0));
        }

        [Fact]
        public void TellsAveloDivesFromAParsedLog()
        {
            // The lambda stores the first raw byte as the header mode, so a byte of 12 marks an
            // Avelo dive.
            ParseRecordDelegate parseHeader = (id, rawBytes, diveLog) => diveLog.DiveLogHeader = new DiveLogHeader { Mode = rawBytes[0] };
            DiveLog avelo = new DiveLog();
            parseHeader(0, new byte[] { 12 }, avelo);
            DiveLog ocTec = new DiveLog();
            parseHeader(0, new byte[] { 1 }, ocTec);

            Assert.True(DiveLogModeUtils.IsAveloDive(avelo));
            Assert.False(DiveLogModeUtils.IsAveloDive(ocTec));
            // A log with no header and a null log both count as not Avelo rather than failing.
            Assert.False(DiveLogModeUtils.IsAveloDive(new DiveLog()));
            Assert.False(DiveLogModeUtils.IsAveloDive(null));
        }
    }
}

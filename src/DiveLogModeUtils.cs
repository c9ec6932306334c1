/// <summary>
/// This class takes data sent in by the bluetooth stream, or the logbook summary, and calculates the correct translated human readable result.
/// </summary>

namespace CoreParserUtilities
{
    /// <summary>
    /// Turns numeric mode codes from log headers and samples into display names, and converts
    /// sample circuit settings into header mode numbers.
    /// </summary>
    public static class DiveLogModeUtils
    {
        //DIVE MODE BITS.
        // For XP:
        //   0 = CC/B.O. #1
        //   1 = OC/TEC
        //   2 = GAUGE
        //   3 = PPO2 Display
        //   4 = SC/B.O.
        //   5 = CC/B.O #2
        //   6 = OC/REC
        //   7 = FREEDIVE
        public const int MODE_CC_BO_1 = 0;
        public const int MODE_OC_TEC = 1;
        public const int MODE_GUAGE = 2;
        public const int MODE_PPO2_DISPLAY = 3;
        public const int MODE_SC_BO = 4;
        public const int MODE_CC_BO_2 = 5;
        public const int MODE_OC_REC = 6;
        public const int MODE_FREEDIVE = 7;
        public const int MODE_UNKNOWN = -1;
        /// <summary>
        /// Avelo is 12, outside the 0 to 7 range listed above; GetModeName and IsAveloDive match on
        /// this value.
        /// </summary>
        public const int MODE_AVELO = 12;

        //These codes are in the dive log
        public const int SAMPLE_MODE_OC_BO = 0;
        /// <summary>
        /// Sample circuit codes use their own numbering: here 1 means closed circuit, while header
        /// mode 1 is OC Tec, so HeaderModeFromDiveLogRecordMode must be used to convert between
        /// them.
        /// </summary>
        public const int SAMPLE_MODE_CC_BO = 1;
        public const int SAMPLE_MODE_SC_BO = 2;

        //OCREC TYPES
        public const int OC_REC_SUBMODE_GAS_NX = 0;
        public const int OC_REC_SUBMODE_AIR = 1;
        public const int OC_REC_SUBMODE_NITROX = 2;
        public const int OC_REC_SUBMODE_OC_REC = 3;


        //DIVE MODE NAMES
        public const string MODE_NAME_OC_BO = "OC/BO";
        public const string MODE_NAME_CC_BO = "CC/BO";
        public const string MODE_NAME_OC_TEC = "OC Tec";
        public const string MODE_NAME_GUAGE = "Gauge";
        public const string MODE_NAME_PPO2_DISPLAY = "PPO2 Display";
        public const string MODE_NAME_SC_BO = "SC/BO";
        public const string MODE_NAME_OC_REC = "OC Rec";
        public const string MODE_NAME_FREEDIVE = "Free Dive";
        public const string MODE_NAME_AVELO = "Avelo";
        public const string MODE_NAME_NONE = "None";

        //OC REC SUB MODE NAMES
        public const string OC_REC_SUBMODE_NAME_GAS_NX = "3 Gas Nx";
        public const string OC_REC_SUBMODE_NAME_AIR = "Air";
        public const string OC_REC_SUBMODE_NAME_NITROX = "Nitrox";
        public const string OC_REC_SUBMODE_NAME_OC_REC = "OC Rec";


        /// <summary>
        /// Header codes 0 and 5 both give the CC/BO name. Only the OC Rec case reads ocRecSubmode
        /// and logVersion. Any other value, including MODE_UNKNOWN, gives "None".
        /// </summary>
        public static string GetModeName(int mode, int ocRecSubmode, int logVersion)
        {
            switch (mode)
            {
                case MODE_CC_BO_1:
                case MODE_CC_BO_2:
                    return MODE_NAME_CC_BO;

                case MODE_OC_TEC:
                    return MODE_NAME_OC_TEC;

                case MODE_GUAGE:
                    return MODE_NAME_GUAGE;

                case MODE_PPO2_DISPLAY:
                    return MODE_NAME_PPO2_DISPLAY;

                case MODE_SC_BO:
                    return MODE_NAME_SC_BO;

                case MODE_OC_REC:
                    return GetOcRecFullName(ocRecSubmode, logVersion);

                case MODE_FREEDIVE:
                    return MODE_NAME_FREEDIVE;

                case MODE_AVELO:
                    return MODE_NAME_AVELO;

                default:
                    return MODE_NAME_NONE;
            }
        }

        //Headers mode doesn't keep the oc rec submode, so we have this method to compensate
        private static string GetOcRecFullName(int ocRecSubmode, int logVersion)
        {
            // Below version 12 the submode is ignored: mode 6 with submode 1 gives "OC Rec" at
            // version 11 but "Air" at version 12.
            if (logVersion < 12)
            {
                return MODE_NAME_OC_REC;
            }
            return GetOCRecSubModeName(ocRecSubmode);
        }

        public static string GetOCRecSubModeName(int ocRecSubMode)
        {
            switch (ocRecSubMode)
            {
                case OC_REC_SUBMODE_GAS_NX:
                    return OC_REC_SUBMODE_NAME_GAS_NX;

                case OC_REC_SUBMODE_AIR:
                    return OC_REC_SUBMODE_NAME_AIR;

                case OC_REC_SUBMODE_NITROX:
                    return OC_REC_SUBMODE_NAME_NITROX;

                case OC_REC_SUBMODE_OC_REC:
                    return OC_REC_SUBMODE_NAME_OC_REC;

                // A submode outside 0 to 3 gives the same plain OC Rec name as submode 3.
                default:
                    return MODE_NAME_OC_REC; //if this is the case, its a legacy log!
            }
        }

        /// <summary>
        /// Maps a sample circuit code to a header mode, so sample code 1 (closed circuit) becomes
        /// header mode 5, not 0.
        /// </summary>
        public static int HeaderModeFromDiveLogRecordMode(int circuitMode)
        {
            switch (circuitMode)
            {
                case SAMPLE_MODE_OC_BO:    //open circuit
                    return MODE_OC_TEC;

                case SAMPLE_MODE_CC_BO://closed circuit primary
                    return MODE_CC_BO_2;

                case SAMPLE_MODE_SC_BO: //semi-closed circuit
                    return MODE_SC_BO;

                // -1 matches no case in GetModeName, which turns it into "None".
                default: //Not set, what to do?
                    return MODE_UNKNOWN;
            }
        }

        public static string GetCircuitModeName(int RecordMode)
        {
            switch(RecordMode)
            {
                case SAMPLE_MODE_CC_BO:
                    return MODE_NAME_CC_BO;
                case SAMPLE_MODE_OC_BO:
                    return MODE_NAME_OC_BO;
                case SAMPLE_MODE_SC_BO:
                    return MODE_NAME_SC_BO;
                default:
                    // Returns a literal "Unknown" here, not MODE_NAME_NONE.
                    return "Unknown";
            }
        }
        //Is Open Circuit?
        public static bool IsOpenCircuit(int circuitMode, int circuitSwitchType)
        {
            return (GetDiveModeValueFromCircuitSetting(circuitMode, circuitSwitchType) == SAMPLE_MODE_OC_BO);
        }

        /// <summary>
        /// The circuitMode test runs first, so it overrides the switch type: (1,1) gives OC code 0,
        /// (0,1) gives SC code 2, and (0,0) or any circuitMode other than 1 with a switch type
        /// other than 1 gives CC code 1.
        /// </summary>
        public static int GetDiveModeValueFromCircuitSetting(int circuitMode, int circuitSwitchType)
        {
            if (circuitMode == 1)
            {
                return SAMPLE_MODE_OC_BO; //mode oc
            }
            if (circuitSwitchType == 1)
            {
                return SAMPLE_MODE_SC_BO; //mode semi-closed units
            }
            return SAMPLE_MODE_CC_BO; //mode is closed circuit
        }

        //Predator style mode is different from the other ones for some reason
        public static int GetPredatorStyleDiveMode(int circuitMode, int circuitSwitchType)
        {
            // Returns header mode numbers, not sample codes. The switch-type test runs last and
            // overwrites the result, so (1,1) gives SC/BO mode 4, while
            // GetDiveModeValueFromCircuitSetting gives open circuit for the same input.
            int value = MODE_CC_BO_2;

            if (circuitMode == 1)
            {
                value = MODE_OC_TEC;
            }
            if(circuitSwitchType == 1)
            {
                value = MODE_SC_BO;
            }
            return value;
        }

        public static bool IsAveloDive(DiveLogModels.DiveLog diveLog)
        {
            if (diveLog == null)
            {
                return false;
            }
            // If DiveLogHeader is null, the lifted comparison of a null int? with 12 is false, so
            // the result is false.
            return diveLog.DiveLogHeader?.Mode == MODE_AVELO;
        }
      }
}

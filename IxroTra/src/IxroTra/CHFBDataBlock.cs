using System;
using System.ComponentModel;
using System.Globalization;

namespace IxroTra
{
    //
    // CHFBDataBlock
    //
    /// <summary>
    /// A data block of a device and the base of CHFBDataBlockPhys. The handle given to the
    /// constructor is the one every property read and write sends to the driver.
    /// </summary>
    public class CHFBDataBlock : CHFBObjectBase
    {
        /// <summary>
        /// The text a poll time or access time holds while it is switched off.
        /// </summary>
        public const string TIME_DISABLED = "DISABLED";

        /// <summary>
        /// How the driver writes the values of a block: one value per request, the whole block in
        /// one request, or blocks gathered by the driver within the option AutoBlockWriteDelay.
        /// </summary>
        public enum BlockWriteModeNum_t
        {
            SINGLE_WRITES = 0,
            BLOCK_WRITES = 1,
            AUTO_BLOCK_WRITES = 2
        };

        [Flags]
        public enum BlockWriteModeFlags_t
        {
            UNDEFINED = 0,
            SingleWrites = 1,
            BlockWrites = 2,
            AutoBlockWrites = 4
        };

        private CHFBDevice device;
        private object tag;

        /* DATA BLOCK - Configuration */
        private string description;
        private short enabledNum;
        private short latchDataNum;
        private short outputDisabledNum;
        private short commAlarmingNum;
        private float deadBand;
        private string primaryPollTime;
        private string secondaryPollTime;
        private string accessTime;
        private BlockWriteModeNum_t blockWriteModeNum;

        /* DATA BLOCK - OnlineState */
        private string qualityString;
        private int lastErrorNum;

        //
        // Constructor
        //
        /// <summary>
        /// The handle is kept, so every property read and write goes to this data block in the
        /// driver.
        /// </summary>
        public CHFBDataBlock(CHFBDevice device, int dataBlockHandle)
        {
            this.device = device;
            this.handle = dataBlockHandle;
        }

        //
        // Properties
        //
        public CHFBDevice Device
        {
            get
            {
                return device;
            }
            set
            {
                device = value;
            }
        }

        /// <summary>
        /// Holds the data block's configuration form; the block itself never reads it.
        /// </summary>
        public object Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        /// <summary>
        /// The ...Num flags are 1 for on and 0 for off.
        /// </summary>
        [CategoryAttribute("Configuration")]
        public short EnabledNum
        {
            get
            {
                return enabledNum;
            }
            set
            {
                enabledNum = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public short LatchDataNum
        {
            get
            {
                return latchDataNum;
            }
            set
            {
                latchDataNum = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public short OutputDisabledNum
        {
            get
            {
                return outputDisabledNum;
            }
            set
            {
                outputDisabledNum = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public short CommAlarmingNum
        {
            get
            {
                return commAlarmingNum;
            }
            set
            {
                commAlarmingNum = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public float DeadBand
        {
            get
            {
                return deadBand;
            }
            set
            {
                deadBand = value;
            }
        }

        /// <summary>
        /// The poll times and the access time are the driver's text: seconds with a '.' as the
        /// decimal point, for example "0.5", or "DISABLED" while switched off.
        /// </summary>
        [CategoryAttribute("Configuration")]
        public string PrimaryPollTime
        {
            get
            {
                return primaryPollTime;
            }
            set
            {
                primaryPollTime = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public string SecondaryPollTime
        {
            get
            {
                return secondaryPollTime;
            }
            set
            {
                secondaryPollTime = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public string AccessTime
        {
            get
            {
                return accessTime;
            }
            set
            {
                accessTime = value;
            }
        }

        /// <summary>
        /// The same times in whole milliseconds as text, "DISABLED" while switched off. Setting one
        /// sets the time it is derived from, so setting it to its own value changes nothing.
        /// </summary>
        public string PrimaryPollTimeAsMilliseconds
        {
            get
            {
                return TimeAsMilliseconds(primaryPollTime);
            }
            set
            {
                primaryPollTime = TimeFromMilliseconds(value);
            }
        }

        public string SecondaryPollTimeAsMilliseconds
        {
            get
            {
                return TimeAsMilliseconds(secondaryPollTime);
            }
            set
            {
                secondaryPollTime = TimeFromMilliseconds(value);
            }
        }

        public string AccessTimeAsMilliseconds
        {
            get
            {
                return TimeAsMilliseconds(accessTime);
            }
            set
            {
                accessTime = TimeFromMilliseconds(value);
            }
        }

        /// <summary>
        /// The same times in seconds, null while switched off.
        /// </summary>
        public double? PrimaryPollTimeInSeconds
        {
            get
            {
                return TimeInSeconds(primaryPollTime);
            }
        }

        public double? SecondaryPollTimeInSeconds
        {
            get
            {
                return TimeInSeconds(secondaryPollTime);
            }
        }

        public double? AccessTimeInSeconds
        {
            get
            {
                return TimeInSeconds(accessTime);
            }
        }

        [CategoryAttribute("Configuration")]
        public BlockWriteModeNum_t BlockWriteModeNum
        {
            get
            {
                return blockWriteModeNum;
            }
            set
            {
                blockWriteModeNum = value;
            }
        }

        /// <summary>
        /// The flag of BlockWriteModeNum, UNDEFINED for a number without a flag.
        /// </summary>
        public BlockWriteModeFlags_t BlockWriteModeFlag
        {
            get
            {
                BlockWriteModeFlags_t flag;
                if (!BlockWriteMode_Num2FlagDictionary.TryGetValue(blockWriteModeNum, out flag))
                    flag = BlockWriteModeFlags_t.UNDEFINED;
                return flag;
            }
        }

        /* DATA BLOCK - OnlineState */
        /// <summary>
        /// "Good", or a bad quality such as "Bad, Out of service", "Bad, Input not connected" or
        /// "Bad, Comm failure".
        /// </summary>
        [CategoryAttribute("OnlineState")]
        public string QualityString { get => qualityString; set => qualityString = value; }

        /// <summary>
        /// The driver's error number of the last failed request of the block, 0 when none.
        /// </summary>
        [CategoryAttribute("OnlineState")]
        public int LastErrorNum { get => lastErrorNum; set => lastErrorNum = value; }

        //
        // Methods
        //
        /// <summary>
        /// Seconds of a time text, or null for "DISABLED", null or any text that is not a number.
        /// </summary>
        private static double? TimeInSeconds(string time)
        {
            double seconds;

            if (time != null && double.TryParse(time, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                return seconds;
            return null;
        }

        /// <summary>
        /// "1.5" gives "1500". "DISABLED" and other text that is not a number give "DISABLED"; null
        /// stays null.
        /// </summary>
        private static string TimeAsMilliseconds(string time)
        {
            double? seconds = TimeInSeconds(time);

            if (time == null)
                return null;
            if (seconds == null)
                return TIME_DISABLED;
            return Math.Round(seconds.Value * 1000).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The inverse of TimeAsMilliseconds: "1500" gives "1.5", and any text that is not a
        /// number gives "DISABLED".
        /// </summary>
        private static string TimeFromMilliseconds(string milliseconds)
        {
            double ms;

            if (milliseconds == null)
                return null;
            if (!double.TryParse(milliseconds, NumberStyles.Float, CultureInfo.InvariantCulture, out ms))
                return TIME_DISABLED;
            return (ms / 1000).ToString(CultureInfo.InvariantCulture);
        }

        //
        // Class properties
        //
        public static readonly CBidirectionalDictionary<string, BlockWriteModeFlags_t> BlockWriteMode_Name2FlagDictionary = new CBidirectionalDictionary<string, BlockWriteModeFlags_t>()
        {
            {"Single",      BlockWriteModeFlags_t.SingleWrites},
            {"Block",       BlockWriteModeFlags_t.BlockWrites},
            {"Auto",        BlockWriteModeFlags_t.AutoBlockWrites}
        };

        public static readonly CBidirectionalDictionary<BlockWriteModeNum_t, BlockWriteModeFlags_t> BlockWriteMode_Num2FlagDictionary = new CBidirectionalDictionary<BlockWriteModeNum_t, BlockWriteModeFlags_t>()
        {
            {BlockWriteModeNum_t.SINGLE_WRITES,         BlockWriteModeFlags_t.SingleWrites},
            {BlockWriteModeNum_t.BLOCK_WRITES,          BlockWriteModeFlags_t.BlockWrites},
            {BlockWriteModeNum_t.AUTO_BLOCK_WRITES,     BlockWriteModeFlags_t.AutoBlockWrites}
        };
    };
}

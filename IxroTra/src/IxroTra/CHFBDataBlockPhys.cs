using System;
using System.ComponentModel;

namespace IxroTra
{
    //
    // CHFBDataBlockPhys
    //
    /// <summary>
    /// A data block with a physical address: a memory area, an optional DB or object number, a
    /// start index and a length, and the data type and byte order of its values. Every data block
    /// that CHFBDevice.GetDataBlockList builds is one of these.
    /// </summary>
    public class CHFBDataBlockPhys : CHFBDataBlock
    {
        /// <summary>
        /// Memory areas. DB and OB (object) addresses carry a number in front of the index, as do
        /// the byte and word objects.
        /// </summary>
        public enum MemArea_t
        {
            UNDEFINED = 0,
            DB = 1,
            OB = 2,
            BLOCKS_FB = 3,
            eByte = 4,
            eWord = 5,
            eLInt64 = 6,
            FMS = 7
        };

        /// <summary>
        /// Data types of the values of a block, with the base numbers of CHFBDrv.dataTypeNum_t.
        /// </summary>
        public enum dataTypeNum_t
        {
            DATA_TYPE_INT_NUM = 1,
            DATA_TYPE_WORD_NUM = 2,
            DATA_TYPE_REAL_NUM = 3,
            DATA_TYPE_BIT_NUM = 4,
            DATA_TYPE_DWORD_NUM = 6,
            DATA_TYPE_DINT_NUM = 7,
            DATA_TYPE_BYTE_NUM = 10
        };

        /// <summary>
        /// HB_LB puts the high byte first (Motorola, big endian), LB_HB the low byte (Intel, little
        /// endian).
        /// </summary>
        public enum ByteOrderNum_t
        {
            HB_LB = 0,
            LB_HB = 1
        };

        [Flags]
        public enum ByteOrderFlags_t
        {
            UNDEFINED = 0,
            HB_LB = 1,
            LB_HB = 2
        };

        /// <summary>
        /// A memory area and the communication ways it is offered for, as one entry of
        /// MemArea_Name2EnumDictionary. A table entry Equals a probe when both name the same area
        /// and the entry's flags include the probe's flag (HasFlag): a probe built from one
        /// channel's CommWayFlag finds the name of its area for that channel, and a probe with
        /// NOT_YET_SPECIFIED (0) finds it for any channel. TryGetKey calls entry.Equals(probe), so
        /// the entry must stand on the left.
        /// </summary>
        public class CMap_MemArae_CommWay_PLCType
        {
            public MemArea_t memArea;
            public CHFBChannel.CommWayFlags_t commWayFlag;

            public CMap_MemArae_CommWay_PLCType(MemArea_t memArea, CHFBChannel.CommWayFlags_t commWayFlag)
            {
                this.memArea = memArea;
                this.commWayFlag = commWayFlag;
            }

            public override bool Equals(object obj)
            {
                CMap_MemArae_CommWay_PLCType comparedObject = obj as CMap_MemArae_CommWay_PLCType;

                if (comparedObject == null)
                    return false;
                return (this.memArea == comparedObject.memArea) && this.commWayFlag.HasFlag(comparedObject.commWayFlag);
            }

            /// <summary>
            /// Only the area: equal objects always name the same area.
            /// </summary>
            public override int GetHashCode()
            {
                return memArea.GetHashCode();
            }
        }

        /// <summary>
        /// A data type and the communication ways and address syntaxes it is offered for, as one
        /// entry of DataType_Name2EnumDictionary. Equality follows CMap_MemArae_CommWay_PLCType:
        /// the same type, and the entry's flags include both flags of the probe.
        /// </summary>
        public class CMap_DataType_CommWay_IOAddrSyntax
        {
            public dataTypeNum_t dataType;
            public CHFBChannel.CommWayFlags_t commWayFlag;
            public CHFBChannel.IoAddrSyntaxFlags_t ioAddrSyntaxFlags;

            public CMap_DataType_CommWay_IOAddrSyntax(dataTypeNum_t dataType, CHFBChannel.CommWayFlags_t commWayFlag, CHFBChannel.IoAddrSyntaxFlags_t ioAddrSyntaxFlags)
            {
                this.dataType = dataType;
                this.commWayFlag = commWayFlag;
                this.ioAddrSyntaxFlags = ioAddrSyntaxFlags;
            }

            public override bool Equals(object obj)
            {
                CMap_DataType_CommWay_IOAddrSyntax comparedObject = obj as CMap_DataType_CommWay_IOAddrSyntax;

                if (comparedObject == null)
                    return false;
                return (this.dataType == comparedObject.dataType) && this.commWayFlag.HasFlag(comparedObject.commWayFlag)
                    && this.ioAddrSyntaxFlags.HasFlag(comparedObject.ioAddrSyntaxFlags);
            }

            public override int GetHashCode()
            {
                return dataType.GetHashCode();
            }
        }

        /* DATA BLOCK PHYS - Configuration */
        private MemArea_t memArea;
        private dataTypeNum_t dataTypeNum;
        private ByteOrderNum_t byteOrderNum;
        private string startAddress;
        private string endAddress;
        private int length;

        /* DATA BLOCK PHYS - parts of the addresses */
        private int? db_or_OB_Number;
        private int startIndex;
        private int endIndex;

        /* DATA BLOCK PHYS - AccessBitmap */
        private byte[] accessBitmapBytes;

        /* DATA BLOCK PHYS - Statistic */
        private int msgIndicationCount;
        private string lastIndicationTime;

        //
        // Constructor
        //
        public CHFBDataBlockPhys(CHFBDevice device, int dataBlockHandle)
            : base(device, dataBlockHandle)
        {
        }

        //
        // Properties
        //
        [CategoryAttribute("Configuration")]
        public MemArea_t MemArea
        {
            get
            {
                return memArea;
            }
            set
            {
                memArea = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public dataTypeNum_t DataTypeNum
        {
            get
            {
                return dataTypeNum;
            }
            set
            {
                dataTypeNum = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public ByteOrderNum_t ByteOrderNum
        {
            get
            {
                return byteOrderNum;
            }
            set
            {
                byteOrderNum = value;
            }
        }

        /// <summary>
        /// The flag of ByteOrderNum, UNDEFINED for a number without a flag.
        /// </summary>
        public ByteOrderFlags_t ByteOrderFlag
        {
            get
            {
                ByteOrderFlags_t flag;
                if (!ByteOrder_Num2FlagDictionary.TryGetValue(byteOrderNum, out flag))
                    flag = ByteOrderFlags_t.UNDEFINED;
                return flag;
            }
        }

        /// <summary>
        /// The addresses are the driver's text "number.index" for the areas with a DB or object
        /// number, for example "12.4", and "index" for the others, for example "7". Setting one
        /// also sets the parts it holds: StartAddress sets DB_or_OB_Number (null when it holds no
        /// number) and StartIndex, EndAddress sets EndIndex. The driver derives the end address
        /// from the start address, the length and the data type.
        /// </summary>
        [CategoryAttribute("Configuration")]
        public string StartAddress
        {
            get
            {
                return startAddress;
            }
            set
            {
                int? number;
                int index;

                startAddress = value;
                if (SplitAddress(value, out number, out index))
                {
                    db_or_OB_Number = number;
                    startIndex = index;
                }
            }
        }

        [CategoryAttribute("Configuration")]
        public string EndAddress
        {
            get
            {
                return endAddress;
            }
            set
            {
                int? number;
                int index;

                endAddress = value;
                if (SplitAddress(value, out number, out index))
                {
                    endIndex = index;
                }
            }
        }

        /// <summary>
        /// Number of elements of the data type.
        /// </summary>
        [CategoryAttribute("Configuration")]
        public int Length
        {
            get
            {
                return length;
            }
            set
            {
                length = value;
            }
        }

        public int? DB_or_OB_Number
        {
            get
            {
                return db_or_OB_Number;
            }
            set
            {
                db_or_OB_Number = value;
            }
        }

        public int StartIndex
        {
            get
            {
                return startIndex;
            }
            set
            {
                startIndex = value;
            }
        }

        public int EndIndex
        {
            get
            {
                return endIndex;
            }
            set
            {
                endIndex = value;
            }
        }

        /* DATA BLOCK PHYS - AccessBitmap */
        /// <summary>
        /// One bit per element of the block, set while the element is in use.
        /// </summary>
        [CategoryAttribute("AccessBitmap")]
        public byte[] AccessBitmapBytes
        {
            get
            {
                return accessBitmapBytes;
            }
            set
            {
                accessBitmapBytes = value;
            }
        }

        /* DATA BLOCK PHYS - Statistic */
        [CategoryAttribute("Statistics")]
        [Resetable]
        public int MsgIndicationCount { get => msgIndicationCount; set => msgIndicationCount = value; }

        [CategoryAttribute("Statistics")]
        public string LastIndicationTime { get => lastIndicationTime; set => lastIndicationTime = value; }

        //
        // Methods
        //
        /// <summary>
        /// "12.4" gives number 12 and index 4, "7" gives no number and index 7. Any other text,
        /// null included, returns false and leaves number and index unset.
        /// </summary>
        private static bool SplitAddress(string address, out int? number, out int index)
        {
            int parsedNumber;

            number = null;
            index = 0;
            if (address == null)
                return false;

            string[] parts = address.Split('.');
            if (parts.Length == 2 && int.TryParse(parts[0], out parsedNumber) && int.TryParse(parts[1], out index))
            {
                number = parsedNumber;
                return true;
            }
            return (parts.Length == 1 && int.TryParse(parts[0], out index));
        }

        //
        // Class properties
        //
        /// <summary>
        /// One name per memory area, with the communication ways it is offered for.
        /// </summary>
        public static readonly CBidirectionalDictionary<string, CMap_MemArae_CommWay_PLCType> MemArea_Name2EnumDictionary = new CBidirectionalDictionary<string, CMap_MemArae_CommWay_PLCType>()
        {
            {"DB",              new CMap_MemArae_CommWay_PLCType(MemArea_t.DB,          CHFBChannel.CommWayFlags_t.ClientCommWayFlag | CHFBChannel.CommWayFlags_t.PublisherCommWayFlag)},
            {"Object",          new CMap_MemArae_CommWay_PLCType(MemArea_t.OB,          CHFBChannel.CommWayFlags_t.ClientCommWayFlag | CHFBChannel.CommWayFlags_t.ServerCommWayFlag)},
            {"FB Blocks",       new CMap_MemArae_CommWay_PLCType(MemArea_t.BLOCKS_FB,   CHFBChannel.CommWayFlags_t.ClientCommWayFlag)},
            {"Byte Object",     new CMap_MemArae_CommWay_PLCType(MemArea_t.eByte,       CHFBChannel.CommWayFlags_t.AnyCommWayFlag)},
            {"Word Object",     new CMap_MemArae_CommWay_PLCType(MemArea_t.eWord,       CHFBChannel.CommWayFlags_t.AnyCommWayFlag)},
            {"LInt64 Object",   new CMap_MemArae_CommWay_PLCType(MemArea_t.eLInt64,     CHFBChannel.CommWayFlags_t.ClientCommWayFlag | CHFBChannel.CommWayFlags_t.ServerCommWayFlag)},
            {"FMS Object",      new CMap_MemArae_CommWay_PLCType(MemArea_t.FMS,         CHFBChannel.CommWayFlags_t.ClientCommWayFlag)}
        };

        /// <summary>
        /// One name per data type, with the communication ways and address syntaxes it is offered
        /// for. A single bit is addressed as byte and bit, so Bool needs the byte_bit syntax.
        /// </summary>
        public static readonly CBidirectionalDictionary<string, CMap_DataType_CommWay_IOAddrSyntax> DataType_Name2EnumDictionary = new CBidirectionalDictionary<string, CMap_DataType_CommWay_IOAddrSyntax>()
        {
            {"Bool",    new CMap_DataType_CommWay_IOAddrSyntax(dataTypeNum_t.DATA_TYPE_BIT_NUM,     CHFBChannel.CommWayFlags_t.AnyCommWayFlag, CHFBChannel.IoAddrSyntaxFlags_t.byte_bit)},
            {"Byte",    new CMap_DataType_CommWay_IOAddrSyntax(dataTypeNum_t.DATA_TYPE_BYTE_NUM,    CHFBChannel.CommWayFlags_t.AnyCommWayFlag, CHFBChannel.IoAddrSyntaxFlags_t.byte_bit | CHFBChannel.IoAddrSyntaxFlags_t.OMRON_FINS)},
            {"Word",    new CMap_DataType_CommWay_IOAddrSyntax(dataTypeNum_t.DATA_TYPE_WORD_NUM,    CHFBChannel.CommWayFlags_t.AnyCommWayFlag, CHFBChannel.IoAddrSyntaxFlags_t.byte_bit | CHFBChannel.IoAddrSyntaxFlags_t.OMRON_FINS)},
            {"Int",     new CMap_DataType_CommWay_IOAddrSyntax(dataTypeNum_t.DATA_TYPE_INT_NUM,     CHFBChannel.CommWayFlags_t.AnyCommWayFlag, CHFBChannel.IoAddrSyntaxFlags_t.byte_bit | CHFBChannel.IoAddrSyntaxFlags_t.OMRON_FINS)},
            {"DWord",   new CMap_DataType_CommWay_IOAddrSyntax(dataTypeNum_t.DATA_TYPE_DWORD_NUM,   CHFBChannel.CommWayFlags_t.AnyCommWayFlag, CHFBChannel.IoAddrSyntaxFlags_t.byte_bit | CHFBChannel.IoAddrSyntaxFlags_t.OMRON_FINS)},
            {"DInt",    new CMap_DataType_CommWay_IOAddrSyntax(dataTypeNum_t.DATA_TYPE_DINT_NUM,    CHFBChannel.CommWayFlags_t.AnyCommWayFlag, CHFBChannel.IoAddrSyntaxFlags_t.byte_bit | CHFBChannel.IoAddrSyntaxFlags_t.OMRON_FINS)},
            {"Real",    new CMap_DataType_CommWay_IOAddrSyntax(dataTypeNum_t.DATA_TYPE_REAL_NUM,    CHFBChannel.CommWayFlags_t.AnyCommWayFlag, CHFBChannel.IoAddrSyntaxFlags_t.byte_bit | CHFBChannel.IoAddrSyntaxFlags_t.OMRON_FINS)}
        };

        public static readonly CBidirectionalDictionary<string, ByteOrderFlags_t> ByteOrder_Name2FlagDictionary = new CBidirectionalDictionary<string, ByteOrderFlags_t>()
        {
            {"HB-LB",   ByteOrderFlags_t.HB_LB},
            {"LB-HB",   ByteOrderFlags_t.LB_HB}
        };

        public static readonly CBidirectionalDictionary<ByteOrderNum_t, ByteOrderFlags_t> ByteOrder_Num2FlagDictionary = new CBidirectionalDictionary<ByteOrderNum_t, ByteOrderFlags_t>()
        {
            {ByteOrderNum_t.HB_LB,  ByteOrderFlags_t.HB_LB},
            {ByteOrderNum_t.LB_HB,  ByteOrderFlags_t.LB_HB}
        };
    };
}

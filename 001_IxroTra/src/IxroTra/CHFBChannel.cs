using System.Collections.Generic;
using System.ComponentModel;

namespace IxroTra
{
    //
    // CHFBChannel_DP_CIFX_CIF50
    //
    public class CHFBChannel_DP_CIFX_CIF50 : CHFBChannel
    {

        /// <summary>
        /// Board identifiers for a DP channel. cifX 0 to 3 take 0 to 3, CIF 0 to 3 take 4 to 7, and
        /// NetHost is 8, so CIF0 is 4, not 0.
        /// </summary>
        public enum BoardDPCifX_t
        {
            CIFX0 = 0,
            CIFX1 = 1,
            CIFX2 = 2,
            CIFX3 = 3,
            CIF0 = 4,
            CIF1 = 5,
            CIF2 = 6,
            CIF3 = 7,
            NetHost = 8
        };

        /// <summary>
        /// An enum field starts as 0, which is CIFX0, until the setter runs. The timeout and
        /// startup fields start at 0.
        /// </summary>
        private BoardDPCifX_t boardDPCifX;
        private int tmoDPCifX;
        private int busStartupDPCifX;

        //
        // Constructor
        //
        public CHFBChannel_DP_CIFX_CIF50(CHFBDrv drvObject, int channelHandle)
            : base(drvObject, channelHandle)
        {
        }

        //
        // Properties
        //
        [CategoryAttribute("Configuration")]
        public BoardDPCifX_t BoardDPCifX
        {
            get
            {
                return boardDPCifX;
            }
            set
            {
                // Stored as given with no range check. A cast value outside the named members is
                // kept, and indexing BoardEnum2NameDictionary with it throws KeyNotFoundException.
                boardDPCifX = value;
            }
        }

        /// <summary>
        /// The "Configuration" category groups the timeout with the board and startup setting in
        /// the property editor.
        /// </summary>
        [CategoryAttribute("Configuration")]
        public int TmoDPCifX
        {
            get
            {
                return tmoDPCifX;
            }
            set
            {
                tmoDPCifX = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public int BusStartupDPCifX
        {
            get
            {
                return busStartupDPCifX;
            }
            set
            {
                busStartupDPCifX = value;
            }
        }

        //
        // Class properties
        //
        public static readonly Dictionary<string, BoardDPCifX_t> BoardName2EnumDictionary = new Dictionary<string, BoardDPCifX_t>()
        {
            {"CIF 0",    BoardDPCifX_t.CIF0},
            {"CIF 1",    BoardDPCifX_t.CIF1},        
            {"CIF 2",    BoardDPCifX_t.CIF2},
            {"CIF 3",    BoardDPCifX_t.CIF3},
            {"cifX 0",   BoardDPCifX_t.CIFX0},        
            {"cifX 1",   BoardDPCifX_t.CIFX1},
            {"cifX 2",   BoardDPCifX_t.CIFX2},
            {"cifX 3",   BoardDPCifX_t.CIFX3},
            {"NetHost",  BoardDPCifX_t.NetHost}
        };

        /// <summary>
        /// Must remain the exact inverse of BoardName2EnumDictionary, with every member once in
        /// each and the same display name. Adding a board means adding it to the enum and to both
        /// tables. Names use the default case-sensitive comparer, so "CIF 0" and "cifX 0" are
        /// distinct boards and "cifx 0" matches nothing.
        /// </summary>
        public static readonly Dictionary<BoardDPCifX_t, string> BoardEnum2NameDictionary = new Dictionary<BoardDPCifX_t, string>()
        {
            {BoardDPCifX_t.CIF0,    "CIF 0"},
            {BoardDPCifX_t.CIF1,    "CIF 1"},        
            {BoardDPCifX_t.CIF2,    "CIF 2"},
            {BoardDPCifX_t.CIF3,    "CIF 3"},
            {BoardDPCifX_t.CIFX0,   "cifX 0"},        
            {BoardDPCifX_t.CIFX1,   "cifX 1"},
            {BoardDPCifX_t.CIFX2,   "cifX 2"},
            {BoardDPCifX_t.CIFX3,   "cifX 3"},
            {BoardDPCifX_t.NetHost, "NetHost"}
        };
    };

    //
    // CHFBChannel_PROFINET_CIFX
    //
    public class CHFBChannel_PROFINET_CIFX : CHFBChannel
    {

        /// <summary>
        /// Board identifiers for a PROFINET channel: only cifX boards and NetHost, no CIF boards.
        /// </summary>
        public enum BoardPNCifX_t
        {
            CIFX0 = 0,
            CIFX1 = 1,
            CIFX2 = 2,
            /// <summary>
            /// CIFX3 is 4 and NetHost is 5, so the value 3 has no name in this type. An int 3 cast
            /// to it is in neither dictionary. These numbers also differ from the DP board type,
            /// where CIFX3 is 3 and NetHost is 8, so a board value must never be carried by number
            /// between channel types.
            /// </summary>
            CIFX3 = 4,
            NetHost = 5
        };

        /// <summary>
        /// Starts as CIFX0, the enum's zero value.
        /// </summary>
        private BoardPNCifX_t boardPNCifX;
        private int tmoPNCifX;
        private int busStartupPNCifX;

        //
        // Constructor
        //
        public CHFBChannel_PROFINET_CIFX(CHFBDrv drvObject, int channelHandle)
            : base(drvObject, channelHandle)
        {
        }

        //
        // Properties
        //
        [CategoryAttribute("Configuration")]
        public BoardPNCifX_t BoardPNCifX
        {
            get
            {
                return boardPNCifX;
            }
            set
            {
                // Not range-checked; a cast 3 is stored and has no display name.
                boardPNCifX = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public int TmoPNCifX
        {
            get
            {
                return tmoPNCifX;
            }
            set
            {
                tmoPNCifX = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public int BusStartupPNCifX
        {
            get
            {
                return busStartupPNCifX;
            }
            set
            {
                busStartupPNCifX = value;
            }
        }

        //
        // Class properties
        //
        public static readonly Dictionary<string, BoardPNCifX_t> BoardName2EnumDictionary = new Dictionary<string, BoardPNCifX_t>()
        {        
            {"cifX 0",   BoardPNCifX_t.CIFX0},        
            {"cifX 1",   BoardPNCifX_t.CIFX1},
            {"cifX 2",   BoardPNCifX_t.CIFX2},
            {"cifX 3",   BoardPNCifX_t.CIFX3},            
            {"NetHost",  BoardPNCifX_t.NetHost}
        };

        /// <summary>
        /// Must remain the exact inverse of BoardName2EnumDictionary, including the case of "cifX".
        /// </summary>
        public static readonly Dictionary<BoardPNCifX_t, string> BoardEnum2NameDictionary = new Dictionary<BoardPNCifX_t, string>()
        {                  
            {BoardPNCifX_t.CIFX0,   "cifX 0"},        
            {BoardPNCifX_t.CIFX1,   "cifX 1"},
            {BoardPNCifX_t.CIFX2,   "cifX 2"},
            {BoardPNCifX_t.CIFX3,   "cifX 3"},
            {BoardPNCifX_t.NetHost, "NetHost"}
        };
    };

    //
    // CHFBChannel_EtherCAT_CIFX
    //
    public class CHFBChannel_EtherCAT_CIFX : CHFBChannel
    {

        /// <summary>
        /// Board identifiers for an EtherCAT channel, with the same names and numbers as the
        /// PROFINET type but a separate enum.
        /// </summary>
        public enum BoardEtherCATCifX_t
        {
            CIFX0 = 0,
            CIFX1 = 1,
            CIFX2 = 2,
            /// <summary>
            /// As in the PROFINET type, 3 is skipped: CIFX3 is 4 and NetHost is 5, so a cast 3 has
            /// no display name.
            /// </summary>
            CIFX3 = 4,
            NetHost = 5
        };

        private BoardEtherCATCifX_t boardCifX;
        private int tmoCifX;
        private int busStartupCifX;

        //
        // Constructor
        //
        public CHFBChannel_EtherCAT_CIFX(CHFBDrv drvObject, int channelHandle)
            : base(drvObject, channelHandle)
        {
        }

        //
        // Properties
        //
        [CategoryAttribute("Configuration")]
        public BoardEtherCATCifX_t BoardECCifX
        {
            get
            {
                return boardCifX;
            }
            set
            {
                boardCifX = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public int TmoECCifX
        {
            get
            {
                return tmoCifX;
            }
            set
            {
                tmoCifX = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public int BusStartupECCifX
        {
            get
            {
                return busStartupCifX;
            }
            set
            {
                busStartupCifX = value;
            }
        }

        //
        // Class properties
        //
        public static readonly Dictionary<string, BoardEtherCATCifX_t> BoardName2EnumDictionary = new Dictionary<string, BoardEtherCATCifX_t>()
        {        
            {"cifX 0",   BoardEtherCATCifX_t.CIFX0},        
            {"cifX 1",   BoardEtherCATCifX_t.CIFX1},
            {"cifX 2",   BoardEtherCATCifX_t.CIFX2},
            {"cifX 3",   BoardEtherCATCifX_t.CIFX3},            
            {"NetHost",  BoardEtherCATCifX_t.NetHost}
        };

        /// <summary>
        /// Must remain the exact inverse of BoardName2EnumDictionary.
        /// </summary>
        public static readonly Dictionary<BoardEtherCATCifX_t, string> BoardEnum2NameDictionary = new Dictionary<BoardEtherCATCifX_t, string>()
        {                  
            {BoardEtherCATCifX_t.CIFX0,   "cifX 0"},        
            {BoardEtherCATCifX_t.CIFX1,   "cifX 1"},
            {BoardEtherCATCifX_t.CIFX2,   "cifX 2"},
            {BoardEtherCATCifX_t.CIFX3,   "cifX 3"},
            {BoardEtherCATCifX_t.NetHost, "NetHost"}
        };
    };

    //
    // CHFBChannel_CCLINK_CIFX
    //
    public class CHFBChannel_CCLINK_CIFX : CHFBChannel
    {

        /// <summary>
        /// Board identifiers for a CC-Link channel, with the same names and numbers as the PROFINET
        /// type.
        /// </summary>
        public enum BoardCCLINKCifX_t
        {
            CIFX0 = 0,
            CIFX1 = 1,
            CIFX2 = 2,
            /// <summary>
            /// The value 3 is skipped here too: CIFX3 is 4 and NetHost is 5.
            /// </summary>
            CIFX3 = 4,
            NetHost = 5
        };

        private BoardCCLINKCifX_t boardCifX;
        private int tmoCifX;
        private int busStartupCifX;

        //
        // Constructor
        //
        public CHFBChannel_CCLINK_CIFX(CHFBDrv drvObject, int channelHandle)
            : base(drvObject, channelHandle)
        {
        }

        //
        // Properties
        //
        [CategoryAttribute("Configuration")]
        public BoardCCLINKCifX_t BoardCCCifX
        {
            get
            {
                return boardCifX;
            }
            set
            {
                boardCifX = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public int TmoCCCifX
        {
            get
            {
                return tmoCifX;
            }
            set
            {
                tmoCifX = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public int BusStartupCCCifX
        {
            get
            {
                return busStartupCifX;
            }
            set
            {
                busStartupCifX = value;
            }
        }

        //
        // Class properties
        //
        public static readonly Dictionary<string, BoardCCLINKCifX_t> BoardName2EnumDictionary = new Dictionary<string, BoardCCLINKCifX_t>()
        {        
            {"cifX 0",   BoardCCLINKCifX_t.CIFX0},        
            {"cifX 1",   BoardCCLINKCifX_t.CIFX1},
            {"cifX 2",   BoardCCLINKCifX_t.CIFX2},
            {"cifX 3",   BoardCCLINKCifX_t.CIFX3},            
            {"NetHost",  BoardCCLINKCifX_t.NetHost}
        };

        /// <summary>
        /// Must remain the exact inverse of BoardName2EnumDictionary.
        /// </summary>
        public static readonly Dictionary<BoardCCLINKCifX_t, string> BoardEnum2NameDictionary = new Dictionary<BoardCCLINKCifX_t, string>()
        {                  
            {BoardCCLINKCifX_t.CIFX0,   "cifX 0"},        
            {BoardCCLINKCifX_t.CIFX1,   "cifX 1"},
            {BoardCCLINKCifX_t.CIFX2,   "cifX 2"},
            {BoardCCLINKCifX_t.CIFX3,   "cifX 3"},
            {BoardCCLINKCifX_t.NetHost, "NetHost"}
        };
    };

    //
    // CHFBChannel_DEVICENET_CIFX
    //
    public class CHFBChannel_DEVICENET_CIFX : CHFBChannel
    {

        /// <summary>
        /// Board identifiers for a DeviceNet channel, with the same names and numbers as the
        /// PROFINET type.
        /// </summary>
        public enum BoardDEVICENETCifX_t
        {
            CIFX0 = 0,
            CIFX1 = 1,
            CIFX2 = 2,
            /// <summary>
            /// The value 3 is skipped here too: CIFX3 is 4 and NetHost is 5, matching the other
            /// cifX-only board types.
            /// </summary>
            CIFX3 = 4,
            NetHost = 5
        };

        private BoardDEVICENETCifX_t boardCifX;
        private int tmoCifX;
        private int busStartupCifX;

        //
        // Constructor
        //
        public CHFBChannel_DEVICENET_CIFX(CHFBDrv drvObject, int channelHandle)
            : base(drvObject, channelHandle)
        {
        }

        //
        // Properties
        //
        [CategoryAttribute("Configuration")]
        public BoardDEVICENETCifX_t BoardDNCifX
        {
            get
            {
                return boardCifX;
            }
            set
            {
                boardCifX = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public int TmoDNCifX
        {
            get
            {
                return tmoCifX;
            }
            set
            {
                tmoCifX = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public int BusStartupDNCifX
        {
            get
            {
                return busStartupCifX;
            }
            set
            {
                busStartupCifX = value;
            }
        }

        //
        // Class properties
        //
        public static readonly Dictionary<string, BoardDEVICENETCifX_t> BoardName2EnumDictionary = new Dictionary<string, BoardDEVICENETCifX_t>()
        {        
            {"cifX 0",   BoardDEVICENETCifX_t.CIFX0},        
            {"cifX 1",   BoardDEVICENETCifX_t.CIFX1},
            {"cifX 2",   BoardDEVICENETCifX_t.CIFX2},
            {"cifX 3",   BoardDEVICENETCifX_t.CIFX3},            
            {"NetHost",  BoardDEVICENETCifX_t.NetHost}
        };

        /// <summary>
        /// Must remain the exact inverse of BoardName2EnumDictionary.
        /// </summary>
        public static readonly Dictionary<BoardDEVICENETCifX_t, string> BoardEnum2NameDictionary = new Dictionary<BoardDEVICENETCifX_t, string>()
        {                  
            {BoardDEVICENETCifX_t.CIFX0,   "cifX 0"},        
            {BoardDEVICENETCifX_t.CIFX1,   "cifX 1"},
            {BoardDEVICENETCifX_t.CIFX2,   "cifX 2"},
            {BoardDEVICENETCifX_t.CIFX3,   "cifX 3"},
            {BoardDEVICENETCifX_t.NetHost, "NetHost"}
        };
    };
}

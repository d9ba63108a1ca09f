/*
 * Exposes the driver object's configuration, option and statistics values as categorized
 * properties, and forwards file, start/stop, address and channel commands to solneniaOLEWrapper.
 * Initialize has to run first, because it creates both dictionaries and the first channel list
 * that every lookup and channel method uses. AddChannel, DuplicateChannel and SortChannels call
 * the driver first and then rebuild the channel list with GetChannelList. GetChannelList picks a
 * CommWay-specific channel subclass for each driver handle and carries device lists, subscribers
 * and Tag over from the previous channel of the same name. Changes are then reported through
 * SendObjectListChangeEvent or OnObjectListChanged. The two static dictionaries map data type
 * display names to dataTypeNum_t values built from flag bits.
 */
using VelriRo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

namespace IxroTra
{
    /// <summary>
    /// Wraps the driver's COM object. It keeps a local channel list plus name and id lookups in
    /// step with the driver, and records the last HRESULT and error text in lastHResult and lastErrorString on
    /// failure.
    /// </summary>
    public class CHFBDrv : CHFBObjectBase
    {
        /// <summary>
        /// Length limits for channel, device and data block names and for the description text.
        /// </summary>
        public static readonly int CONST_MAX_NAME_LEN_CHANNEL = 12;
        public static readonly int CONST_MAX_NAME_LEN_DEVICE = 12;
        public static readonly int CONST_MAX_NAME_LEN_DATABLOCK = 20;
        public static readonly int CONST_MAX_OBJECT_TEXT_LEN_DESC = 50;

        public static readonly short EGU_A = 1;
        public static readonly short EGU_D = 2;
        public static readonly short EGU_X = 3;
        public static readonly short EGU_U = 4;

        /// <summary>
        /// Value stored in the name dictionary: the object's own name and type plus the type and
        /// name of its parent, so a child can be found by the name of the object it belongs to.
        /// </summary>
        public class ObjectNameEntry
        {
            public string ownName;
            public ObjectTypes_t ownType;
            public ObjectTypes_t parentType;
            public string parentName;

            public ObjectNameEntry(string ownName, ObjectTypes_t ownType, ObjectTypes_t parentType, string parentName)
            {
                this.ownName = ownName;
                this.ownType = ownType;
                this.parentType = parentType;
                this.parentName = parentName;
            }

            /// <summary>
            /// Equality looks only at parentName, not at ownName or either type, so any two entries
            /// under the same parent compare equal. UpdateObjectNameInDictionary depends on this
            /// when it searches with a probe entry whose only meaningful field is the old parent
            /// name.
            /// </summary>
            public override bool Equals(object obj)
            {
                // The exact runtime types must match, so an instance of a derived type never
                // equals an ObjectNameEntry, and null never equals anything.
                if (((obj == null) || (this.GetType() != obj.GetType())))
                    return false;
                else
                {
                    ObjectNameEntry comparedObject = (ObjectNameEntry)obj;
                    // This entry's parentName must not be null, or this call throws.
                    // GetChannelList stores channels with String.Empty as their parent, so they
                    // stay comparable.
                    if (this.parentName.Equals(comparedObject.parentName))
                        return true;
                    else
                        return false;
                }
            }
        }

        /// <summary>
        /// Value stored in the ID dictionary: a driver object ID paired with the kind of object it
        /// identifies.
        /// </summary>
        public class ObjectIdEntry
        {
            public uint ownID;
            public ObjectTypes_t ownType;

            public ObjectIdEntry(uint ownID, ObjectTypes_t ownType)
            {
                this.ownID = ownID;
                this.ownType = ownType;
            }
        }

        /// <summary>
        /// Levels of the object tree from the driver down to the data block, used as ownType and
        /// parentType in the name entries and as ownType in the ID entries.
        /// </summary>
        public enum ObjectTypes_t
        {
            unspecific = 0,
            driver = 1,
            channel = 2,
            device = 3,
            datablock = 4
        }

        /// <summary>
        /// Base type codes 0 to 11 sit in the low bits, and ARRAY_OF (256) and SINGLE_OF (512) are
        /// flag bits OR-ed onto them, so one value carries both the shape and the element type. For
        /// example, an array of Real is 256 | 3 = 259, and a single DInt is 512 | 7 = 519.
        /// </summary>
        public enum dataTypeNum_t
        {
            DATA_TYPE_ASCII_NUM = 0, // internal
            DATA_TYPE_INT_NUM = 1, // S7: INT, S5 = FIXPOINT or DIGITS  (INT, WORD)
            DATA_TYPE_WORD_NUM = 2, // S7: WORD, S5 = BINARY  (INT, WORD)
            DATA_TYPE_REAL_NUM = 3, // S7: REAL
            DATA_TYPE_BIT_NUM = 4, // S7: BIT
            DATA_TYPE_TIME_NUM = 5, // S7: TIME, S5 = CLOCK  (INT, WORD)
            DATA_TYPE_DWORD_NUM = 6, // S7: DWORD
            DATA_TYPE_DINT_NUM = 7, // S7: DINT
            DATA_TYPE_DBL_NUM = 8, // S7: LREAL
            DATA_TYPE_BYTE_NUM = 10, // S7: BYTE
            DATA_TYPE_CHAR_NUM = 11, // S7: CHAR
            DATA_TYPE_ARRAY_OF_NUM = 256,
            DATA_TYPE_SINGLE_OF_NUM = 512
        }


        /// <summary>
        /// Names for single values, looked up in both directions. Each entry is SINGLE_OF plus a
        /// base code; for example, "Word" is 512 | 2 = 514. "String[{0}]" maps to 512 alone, which
        /// equals SINGLE_OF | ASCII_NUM because ASCII_NUM is 0, and "Array[] of ..." maps to the
        /// bare ARRAY_OF flag. Every value in this table is distinct, so a number maps back to
        /// exactly one name.
        /// </summary>
        public static readonly CBidirectionalDictionary<String, dataTypeNum_t> SingleDataType_Name2NumDictionary = new CBidirectionalDictionary<string, dataTypeNum_t>() {
                                                        {"Array[] of ...",          dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM }, 
                                                        {"Bool",                    dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM | dataTypeNum_t.DATA_TYPE_BIT_NUM },
                                                        {"Byte",                    dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM | dataTypeNum_t.DATA_TYPE_BYTE_NUM },
                                                        {"Char",                    dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM | dataTypeNum_t.DATA_TYPE_CHAR_NUM },
                                                        {"Word",                    dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM | dataTypeNum_t.DATA_TYPE_WORD_NUM },
                                                        {"Int",                     dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM | dataTypeNum_t.DATA_TYPE_INT_NUM},
                                                        {"DWord",                   dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM | dataTypeNum_t.DATA_TYPE_DWORD_NUM},
                                                        {"DInt",                    dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM | dataTypeNum_t.DATA_TYPE_DINT_NUM},
                                                        {"Real",                    dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM | dataTypeNum_t.DATA_TYPE_REAL_NUM},
                                                        {"LReal",                   dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM | dataTypeNum_t.DATA_TYPE_DBL_NUM},
                                                        {"String[{0}]",             dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM}
                                                    };

        /// <summary>
        /// Counterpart table for arrays. Each entry is ARRAY_OF plus a base code; for example,
        /// "Array[0..{0}] of Bool" is 256 | 4 = 260, and "Single ..." maps to the bare SINGLE_OF
        /// flag. The values are again all distinct, and the {0} bound is kept in the name as format
        /// placeholder text.
        /// </summary>
        public static readonly CBidirectionalDictionary<String, dataTypeNum_t> ArrayDataType_Name2NumDictionary = new CBidirectionalDictionary<string, dataTypeNum_t>() {
                                                        {"Single ...",                          dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM }, 
                                                        {"Array[0..{0}] of Bool",               dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM | dataTypeNum_t.DATA_TYPE_BIT_NUM },
                                                        {"Array[0..{0}] of Byte",               dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM | dataTypeNum_t.DATA_TYPE_BYTE_NUM },
                                                        {"Array[0..{0}] of Char",               dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM | dataTypeNum_t.DATA_TYPE_CHAR_NUM },
                                                        {"Array[0..{0}] of Word",               dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM | dataTypeNum_t.DATA_TYPE_WORD_NUM},
                                                        {"Array[0..{0}] of Int",                dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM | dataTypeNum_t.DATA_TYPE_INT_NUM},
                                                        {"Array[0..{0}] of DWord",              dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM | dataTypeNum_t.DATA_TYPE_DWORD_NUM},
                                                        {"Array[0..{0}] of DInt",               dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM | dataTypeNum_t.DATA_TYPE_DINT_NUM},
                                                        {"Array[0..{0}] of Real",               dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM | dataTypeNum_t.DATA_TYPE_REAL_NUM},
                                                        {"Array[0..{0}] of LReal",              dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM | dataTypeNum_t.DATA_TYPE_DBL_NUM},
                                                    };
        private string programPathAndName;
        private string licenseInfo;
        private string runtimeModeCur;
        /// <summary>
        /// Holds the symbol names last assigned through SymbolList. It stays null until a non-null
        /// array is assigned.
        /// </summary>
        private string[] globalSymbolList;


        public CHFBDrv()
        {
        }

        /// <summary>
        /// Returns the live list, not a copy. GetChannelList replaces the whole list object, so a
        /// reference kept from an earlier read no longer follows later refreshes.
        /// </summary>
        public List<CHFBChannel> ChannelList
        {
            get { return channelList; }
        }

        /// <summary>
        /// Returns the dictionary created by Initialize directly, so it is null before Initialize
        /// and is shared with every add, remove and rename method here.
        /// </summary>
        public CBidirectionalDictionary<string, ObjectNameEntry> ObjectNameDictionary
        {
            get { return objectNameDictionary; }
        }

        /// <summary>
        /// Same as ObjectNameDictionary: this is the dictionary created by Initialize, and it is
        /// null until Initialize has run.
        /// </summary>
        public CBidirectionalDictionary<uint, ObjectIdEntry> ObjectIdDictionary
        {
            get { return objectIDDictionary; }
        }

        /// <summary>
        /// Fields
        /// </summary>

        /* DRIVER - Configuration */
        /// <summary>
        /// Keeps the driver's name in the base field, so code that holds the driver as a
        /// CHFBObjectBase reads the same name through CHFBObjectBase.Name.
        /// </summary>
        [System.ComponentModel.Category("Configuration")]
        public string Name { get => objectName; set => objectName = value; }

        /// <summary>
        /// The Category strings group these properties under Configuration, Statistics and Options
        /// in a property grid. GetPropertyValues is called with the same "Configuration" string on
        /// each channel.
        /// </summary>
        [System.ComponentModel.Category("Configuration")]
        public string ProgramPathAndName { get => programPathAndName; set => programPathAndName = value; }

        [System.ComponentModel.Category("Configuration")]
        public string RuntimeModeCur { get => runtimeModeCur; set => runtimeModeCur = value; }

        /* DRIVER - GlobalSymbolList */
        [System.ComponentModel.Category("Configuration")]
        public override object[] SymbolList
        {
            // Returns the stored string[] as object[], which array covariance allows.
            get
            {
                return globalSymbolList;
            }
            set
            {
                // Assigning null is ignored and keeps the previous list.
                if (value != null)
                {
                    // The new array is sized from the first dimension of the incoming array and
                    // filled in order. Each element must be a string, because the foreach loop
                    // casts every element to string and any other element type throws
                    // InvalidCastException.
                    globalSymbolList = new string[value.GetLength(0)];
                    int i = 0;
                    foreach (string item in value)
                    {
                        globalSymbolList[i++] = Convert.ToString(item);
                    }
                }
            }
        }

        /* DRIVER - Statistic */
        private int msgTransmitCount;
        private int msgReceiveCount;
        private int msgIndicationCount;
        private int msgTimeoutCount;
        private int msgRetryCount;
        private int msgErrorCount;
        private int pollOverrunCount;
        private int unsolCount;
        private int bytesPerSecond;
        private int telesPerSecond;
        private int currReqBytes;
        private int fragmentCount;
        private int channelCount;
        private int deviceCount;
        private int dataBlockCount;
        private int dataBlockLength;
        private string runtimeModeStr;
        private string licenseOptionsStr;
        private string serialNoStr;
        private int writeQueuePoolLow;
        private int writeQueuePoolCurr;
        private int writeQueueQueueNumHigh;
        private int writeQueueQueueNumCurr;
        private int totalWriteRequests;
        private int refsNIO;
        private int refsOPC;
        private int refsPoll;
        private int refsFIXSAC;
        private int refsCIMDev;
        private string embryonicConns;

        /// <summary>
        /// Only the nine counters from MsgTransmitCount through TelesPerSecond carry [Resetable];
        /// the statistics after them do not. MsgTransmitCount is the only one with a private
        /// setter, so only code inside this class can change it.
        /// </summary>
        [System.ComponentModel.Category("Statistics")]
        [Resetable]
        public int MsgTransmitCount { get => msgTransmitCount; private set => msgTransmitCount = value; }

        [System.ComponentModel.Category("Statistics")]
        [Resetable]
        public int MsgReceiveCount { get => msgReceiveCount; set => msgReceiveCount = value; }

        [System.ComponentModel.Category("Statistics")]
        [Resetable]
        public int MsgTimeoutCount { get => msgTimeoutCount; set => msgTimeoutCount = value; }

        [System.ComponentModel.Category("Statistics")]
        [Resetable]
        public int MsgRetryCount { get => msgRetryCount; set => msgRetryCount = value; }

        [System.ComponentModel.Category("Statistics")]
        [Resetable]
        public int MsgIndicationCount { get => msgIndicationCount; set => msgIndicationCount = value; }

        [System.ComponentModel.Category("Statistics")]
        [Resetable]
        public int MsgErrorCount { get => msgErrorCount; set => msgErrorCount = value; }

        [System.ComponentModel.Category("Statistics")]
        [Resetable]
        public int PollOverrunCount { get => pollOverrunCount; set => pollOverrunCount = value; }

        [System.ComponentModel.Category("Statistics")]
        [Resetable]
        public int BytesPerSecond { get => bytesPerSecond; set => bytesPerSecond = value; }

        [System.ComponentModel.Category("Statistics")]
        [Resetable]
        public int TelesPerSecond { get => telesPerSecond; set => telesPerSecond = value; }

        [System.ComponentModel.Category("Statistics")]
        public int CurrReqBytes { get => currReqBytes; set => currReqBytes = value; }

        [System.ComponentModel.Category("Statistics")]
        public int FragmentCount { get => fragmentCount; set => fragmentCount = value; }

        /// <summary>
        /// ChannelCount is a settable statistic separate from ChannelList.Count, and no code in
        /// this class sets one from the other.
        /// </summary>
        [System.ComponentModel.Category("Statistics")]
        public int ChannelCount { get => channelCount; set => channelCount = value; }

        [System.ComponentModel.Category("Statistics")]
        public int DeviceCount { get => deviceCount; set => deviceCount = value; }

        [System.ComponentModel.Category("Statistics")]
        public int DataBlockCount { get => dataBlockCount; set => dataBlockCount = value; }

        [System.ComponentModel.Category("Statistics")]
        public int DataBlockLength { get => dataBlockLength; set => dataBlockLength = value; }

        [System.ComponentModel.Category("Statistics")]
        public string RuntimeModeStr { get => runtimeModeStr; set => runtimeModeStr = value; }

        [System.ComponentModel.Category("Statistics")]
        public string LicenseInfo { get => licenseInfo; set => licenseInfo = value; }

        [System.ComponentModel.Category("Statistics")]
        public string LicenseOptionsStr { get => licenseOptionsStr; set => licenseOptionsStr = value; }

        [System.ComponentModel.Category("Statistics")]
        public string SerialNoStr { get => serialNoStr; set => serialNoStr = value; }

        [System.ComponentModel.Category("Statistics")]
        public int WriteQueuePoolLow { get => writeQueuePoolLow; set => writeQueuePoolLow = value; }

        [System.ComponentModel.Category("Statistics")]
        public int WriteQueuePoolCurr { get => writeQueuePoolCurr; set => writeQueuePoolCurr = value; }

        [System.ComponentModel.Category("Statistics")]
        public int WriteQueueQueueNumHigh { get => writeQueueQueueNumHigh; set => writeQueueQueueNumHigh = value; }

        [System.ComponentModel.Category("Statistics")]
        public int WriteQueueQueueNumCurr { get => writeQueueQueueNumCurr; set => writeQueueQueueNumCurr = value; }

        [System.ComponentModel.Category("Statistics")]
        public int TotalWriteRequests { get => totalWriteRequests; set => totalWriteRequests = value; }

        [System.ComponentModel.Category("Statistics")]
        public int RefsNIO { get => refsNIO; set => refsNIO = value; }

        [System.ComponentModel.Category("Statistics")]
        public int RefsOPC { get => refsOPC; set => refsOPC = value; }

        [System.ComponentModel.Category("Statistics")]
        public int RefsPoll { get => refsPoll; set => refsPoll = value; }

        [System.ComponentModel.Category("Statistics")]
        public int RefsFIXSAC { get => refsFIXSAC; set => refsFIXSAC = value; }

        [System.ComponentModel.Category("Statistics")]
        public int RefsCIMDev { get => refsCIMDev; set => refsCIMDev = value; }

        [System.ComponentModel.Category("Statistics")]
        public string EmbryonicConns { get => embryonicConns; set => embryonicConns = value; }

        /* DRIVER - Options 1 */
        private string defaultConfigFileName;
        private string defaultConfigFilePath;
        private string defaultSymbolFileName;
        private string defaultSymbolFilePath;
        private short driverAutoStart;
        private short showServerWindow;
        private short reducedAlarming;

        [System.ComponentModel.Category("Options")]
        public string DefaultConfigFileName { get => defaultConfigFileName; set => defaultConfigFileName = value; }

        [System.ComponentModel.Category("Options")]
        public string DefaultConfigFilePath { get => defaultConfigFilePath; set => defaultConfigFilePath = value; }

        [System.ComponentModel.Category("Options")]
        public string DefaultSymbolFileName { get => defaultSymbolFileName; set => defaultSymbolFileName = value; }

        [System.ComponentModel.Category("Options")]
        public short DriverAutoStart { get => driverAutoStart; set => driverAutoStart = value; }

        [System.ComponentModel.Category("Options")]
        public short ShowServerWindow { get => showServerWindow; set => showServerWindow = value; }

        [System.ComponentModel.Category("Options")]
        public short ReducedAlarming { get => reducedAlarming; set => reducedAlarming = value; }

        /* DRIVER - Options 2 */
        private short dataBlockAutoCreate;
        private short dataBlockGapMax;
        private short nioSimulation;
        private short suppressFloatCheck;
        private short writeQueueLoadWarningLimit;
        private short writeQueueLoadAlarmLimit;
        private short autoBlockWriteDelay;
        private short autoBlockWriteTimeout;
        private short reserve1;
        private short reserve2;
        private short reserve3;
        private short reserve4;

        [System.ComponentModel.Category("Options")]
        public short DataBlockAutoCreate { get => dataBlockAutoCreate; set => dataBlockAutoCreate = value; }

        [System.ComponentModel.Category("Options")]
        public short DataBlockGapMax { get => dataBlockGapMax; set => dataBlockGapMax = value; }

        [System.ComponentModel.Category("Options")]
        public short NIOSimulation { get => nioSimulation; set => nioSimulation = value; }

        [System.ComponentModel.Category("Options")]
        public short SuppressFloatCheck { get => suppressFloatCheck; set => suppressFloatCheck = value; }

        [System.ComponentModel.Category("Options")]
        public short WriteQueueLoadWarningLimit { get => writeQueueLoadWarningLimit; set => writeQueueLoadWarningLimit = value; }

        [System.ComponentModel.Category("Options")]
        public short WriteQueueLoadAlarmLimit { get => writeQueueLoadAlarmLimit; set => writeQueueLoadAlarmLimit = value; }

        [System.ComponentModel.Category("Options")]
        public short AutoBlockWriteDelay { get => autoBlockWriteDelay; set => autoBlockWriteDelay = value; }

        [System.ComponentModel.Category("Options")]
        public short AutoBlockWriteTimeout { get => autoBlockWriteTimeout; set => autoBlockWriteTimeout = value; }

        // Log Options
        private short logToFile;
        private string logFilePath;
        private short logFilePeriode;
        private short logFileRingBufferSize;
        private short logUserDataLen;

        [System.ComponentModel.Category("Options")]
        public short LogToFile { get => logToFile; set => logToFile = value; }

        [System.ComponentModel.Category("Options")]
        public string LogFilePath { get => logFilePath; set => logFilePath = value; }

        [System.ComponentModel.Category("Options")]
        public short LogFilePeriode { get => logFilePeriode; set => logFilePeriode = value; }

        [System.ComponentModel.Category("Options")]
        public short LogFileRingBufferSize { get => logFileRingBufferSize; set => logFileRingBufferSize = value; }

        [System.ComponentModel.Category("Options")]
        public short LogUserDataLen { get => logUserDataLen; set => logUserDataLen = value; }

        // reserve
        [System.ComponentModel.Category("Options")]
        public short Reserve1 { get => reserve1; set => reserve1 = value; }

        [System.ComponentModel.Category("Options")]
        public short Reserve2 { get => reserve2; set => reserve2 = value; }

        [System.ComponentModel.Category("Options")]
        public short Reserve3 { get => reserve3; set => reserve3 = value; }

        [System.ComponentModel.Category("Options")]
        public short Reserve4 { get => reserve4; set => reserve4 = value; }



        /// <summary>
        /// my Methods
        /// </summary>


        private List<CHFBChannel> channelList;
        private CBidirectionalDictionary<string, ObjectNameEntry> objectNameDictionary;
        private CBidirectionalDictionary<uint, ObjectIdEntry> objectIDDictionary;
        /// <summary>
        /// Scratch stack that GetChannelList and GetChannelByNameAndCreateCommWaySpecInstance use
        /// to carry a channel's CommWay and DrvObjectID across its replacement by a subclass
        /// instance. CommWay is pushed first, so DrvObjectID comes off first.
        /// </summary>
        private Stack<object> ourStack = new Stack<object>();

        /// <summary>
        /// Must run before any dictionary or channel-list method. It creates the two dictionaries
        /// and the first channel list, which GetChannelList searches before replacing it. The
        /// collections are created even when the driver call fails, and calling Initialize again
        /// discards all existing channels and entries.
        /// </summary>
        public int Initialize()
        {
            lastHResult = solneniaOLEWrapper.Initialize();
            lastErrorString = solneniaOLEWrapper.LastErrorString;
            channelList = new List<CHFBChannel>();
            objectNameDictionary = new CBidirectionalDictionary<string, ObjectNameEntry>();
            objectIDDictionary = new CBidirectionalDictionary<uint, ObjectIdEntry>();
            return lastHResult;
        }

        /// <summary>
        /// Stores the driver's HRESULT and error text and returns the HRESULT. The local channel
        /// list and both dictionaries keep their contents.
        /// </summary>
        public int Deinitialize()
        {
            lastHResult = solneniaOLEWrapper.Deinitialize();
            lastErrorString = solneniaOLEWrapper.LastErrorString;
            return lastHResult;
        }

        /// <summary>
        /// DisconnectLogViewer needs the cookie returned here to detach the same sink. Neither call
        /// touches lastHResult or lastErrorString.
        /// </summary>
        public int ConnectLogViewer(ILogViewerSink logViewerSink, out uint cookie)
        {
            return (solneniaOLEWrapper.ConnectLogViewer(logViewerSink, out cookie));
        }

        public int DisconnectLogViewer(uint cookie)
        {
            return (solneniaOLEWrapper.DisconnectLogViewer(cookie));
        }

        /// <summary>
        /// Returns false and leaves the existing entry untouched when the name is already a key, so
        /// the first registration of a name wins. For example, when GetChannelList lists a channel
        /// it has seen before, this call changes nothing.
        /// </summary>
        public bool AddObjectToNameDictionary(string objectName, ObjectTypes_t objectType, ObjectTypes_t parentObjectType, string parentObjectName)
        {
            bool rc = true;

            if (objectNameDictionary.ContainsKey(objectName))
            {
                rc = false;
            }
            else
            {
                objectNameDictionary.Add(objectName, new ObjectNameEntry(objectName, objectType, parentObjectType, parentObjectName));
            }
            
            return rc;
        }

        /// <summary>
        /// Follows the same rule for IDs: a known ID returns false and keeps its first entry and
        /// type.
        /// </summary>
        public bool AddObjectToIdDictionary(uint objectId, ObjectTypes_t objectType)
        {
            bool rc = true;

            if (objectIDDictionary.ContainsKey(objectId))
            {
                rc = false;
            }
            else
            {
                objectIDDictionary.Add(objectId, new ObjectIdEntry(objectId, objectType));
            }

            return rc;
        }

        /// <summary>
        /// Only objectId selects the entry, and the objectType argument is not compared. Returns
        /// false when the ID is not present.
        /// </summary>
        public bool RemoveObjectFromIdDictionary(uint objectId, ObjectTypes_t objectType)
        {
            bool rc = false;

            ObjectIdEntry entry;

            objectIDDictionary.TryGetValue(objectId, out entry);
            if (entry != null)
            {
                objectIDDictionary.Remove(objectId);
                rc = true;
            }

            return rc;
        }

        /// <summary>
        /// Returns false when both names are equal or nameNew is already in use. An unknown nameOld
        /// changes nothing and still returns true.
        /// </summary>
        public bool UpdateObjectNameInDictionary(ObjectTypes_t type, string nameOld, string nameNew)
        {
            bool rc = true;

            ObjectNameEntry entry, refEntry = null;

            // Renaming to the same name takes the else branch and returns false without touching
            // the dictionary.
            if (nameOld != nameNew)
            {
                objectNameDictionary.TryGetValue(nameOld, out entry);
                // A nameNew that is already taken is refused before anything changes, so a refused
                // rename never leaves the entry half-moved.
                if (objectNameDictionary.ContainsKey(nameNew))
                {
                    rc = false;
                }
                else if (entry != null)
                {
                    // The entry is taken out under nameOld before ownName changes and put back
                    // under nameNew afterwards, so it is never in the dictionary with fields that
                    // differ from those it was added with.
                    objectNameDictionary.Remove(nameOld);

                    entry.ownName = nameNew;
                    objectNameDictionary.Add(nameNew, entry);
                    // Renaming a channel or a device builds a probe whose parentName is nameOld.
                    // For a data block, and for any other type, refEntry stays null and no child
                    // entries are touched.
                    switch (type)
                    {
                        case ObjectTypes_t.channel:
                            refEntry = new ObjectNameEntry(String.Empty, ObjectTypes_t.device, ObjectTypes_t.channel, nameOld);
                            break;
                        case ObjectTypes_t.device:
                            refEntry = new ObjectNameEntry(String.Empty, ObjectTypes_t.device, ObjectTypes_t.channel, nameOld);
                            break;
                        case ObjectTypes_t.datablock:
                            refEntry = null;
                            break;
                    }

                    if (refEntry != null)
                    {
                        ObjectNameEntry refEntry2;
                        string dictionaryName;
                        // The lookup is by value, and ObjectNameEntry.Equals compares only
                        // parentName, so the probe matches any entry whose parent is nameOld. Each
                        // match is re-added with parentName set to nameNew, after which it no
                        // longer matches, so the loop ends once no entry names the old parent. For
                        // example, renaming channel "A" to "B" with devices "D1" and "D2" under
                        // "A" runs the loop twice, and the third lookup finds nothing.
                        while (objectNameDictionary.TryGetKey(refEntry, out dictionaryName))
                        {
                            objectNameDictionary.TryGetValue(dictionaryName, out refEntry2);
                            objectNameDictionary.Remove(dictionaryName);
                            refEntry2.parentName = nameNew;
                            objectNameDictionary.Add(dictionaryName, refEntry2);
                        }
                    }
                }
            }
            else
            {
                rc = false;
            }

            return rc;

        }

        /// <summary>
        /// Queries the driver on every read. The call's return code is ignored, so the result is
        /// whatever the driver left in fileSaved, which starts as false. Null means there is no
        /// wrapper.
        /// </summary>
        public bool? FileSaved
        {
            get
            {
                if (solneniaOLEWrapper != null)
                {
                    bool fileSaved = false;
                    solneniaOLEWrapper.FileSaved(ref fileSaved);
                    return (fileSaved);
                }
                else
                {
                    return (null);
                }
            }
        }

        public bool? IsStarted
        {
            get
            {
                if (solneniaOLEWrapper != null)
                {
                    bool isStarted = false;

                    // Unlike FileSaved, the return code is kept in Last_COM_HResult, and any
                    // non-zero code gives null. So null means either that there is no wrapper or
                    // that the query failed.
                    Last_COM_HResult = solneniaOLEWrapper.IsStarted(ref isStarted);
                    if (Last_COM_HResult == 0)
                    {
                        return (isStarted);
                    }
                    else
                    {
                        return (null);
                    }

                }
                else
                {
                    return (null);
                }
            }
        }

        /// <summary>
        /// Turns the driver's service flag into display text, ignoring the call's return code. Null
        /// is returned only when there is no wrapper.
        /// </summary>
        public string IsRunningAs
        {
            get
            {
                if (solneniaOLEWrapper != null)
                {

                    bool isService = false;
                    solneniaOLEWrapper.IsService(ref isService);
                    return ((isService ? "Service" : "User process"));
                }
                else
                {
                    return (null);
                }
            }
        }

        /// <summary>
        /// Returns the driver's full configuration file name, or null when there is no wrapper or
        /// the driver leaves the value unset.
        /// </summary>
        public string FullConfigurationFileName
        {
            get
            {
                if (solneniaOLEWrapper != null)
                {
                    string fullFileName = null;

                    solneniaOLEWrapper.FullConfigFileName(ref fullFileName);
                    return (fullFileName);
                }
                else
                {
                    return (null);
                }
            }
        }

        /// <summary>
        /// The getter and setter both go straight to the driver, unlike DefaultConfigFilePath,
        /// which only stores a local value. The setter does nothing without a wrapper and keeps no
        /// HRESULT.
        /// </summary>
        public string CurrentDefaultConfigFilePath
        {
            get
            {
                if (solneniaOLEWrapper != null)
                {
                    string defaultConfigFilePath = null;

                    solneniaOLEWrapper.GetDefaultConfigFilePath(ref defaultConfigFilePath);
                    return (defaultConfigFilePath);
                }
                else
                {
                    return (null);
                }
            }
            set
            {
                if (solneniaOLEWrapper != null)
                {
                    solneniaOLEWrapper.SetDefaultConfigFilePath(value);
                }
            }
        }

        /// <summary>
        /// Works the same way as CurrentDefaultConfigFilePath: it reads and writes the driver's
        /// value, not the local DefaultConfigFileName field.
        /// </summary>
        public string CurrentDefaultConfigFileName
        {
            get
            {
                if (solneniaOLEWrapper != null)
                {
                    string defaultConfigFileName = null;

                    solneniaOLEWrapper.GetDefaultConfigFileName(ref defaultConfigFileName);
                    return (defaultConfigFileName);
                }
                else
                {
                    return (null);
                }
            }
            set
            {
                if (solneniaOLEWrapper != null)
                {
                    solneniaOLEWrapper.SetDefaultConfigFileName(value);
                }
            }
        }

        /// <summary>
        /// Neither the HRESULT nor the error text of FileNew is kept.
        /// </summary>
        public void NewConfigurationOnline()
        {
            if (solneniaOLEWrapper != null)
            {
                solneniaOLEWrapper.FileNew();
            }

        }

        /// <summary>
        /// The driver's HRESULT goes to lastHResult, but lastErrorString is left as it was. Without
        /// a wrapper, neither changes.
        /// </summary>
        public void OpenConfigurationFile(string fileName)
        {
            if (solneniaOLEWrapper != null)
            {
                lastHResult = solneniaOLEWrapper.FileOpen(fileName);
            }

        }

        /// <summary>
        /// Returns 0 when there is no wrapper, which is the same value as a successful save, so 0
        /// alone does not show that a file was written.
        /// </summary>
        public int SaveConfigurationOnline()
        {
            int rc = 0;

            if (solneniaOLEWrapper != null)
            {
                rc = solneniaOLEWrapper.FileSave();
            }

            return (rc);
        }

        /// <summary>
        /// Keeps only the HRESULT, as OpenConfigurationFile does.
        /// </summary>
        public void SaveConfigurationAsOnline(string fileName)
        {
            if (solneniaOLEWrapper != null)
            {
                lastHResult = solneniaOLEWrapper.FileSaveAs(fileName);
            }

        }

        /// <summary>
        /// Calls ReadWriteOptionValues with 0 where SetOptionValues passes 1, and unlike
        /// SetOptionValues keeps no HRESULT afterwards.
        /// </summary>
        public void GetOptionValues(string objectname)
        {
            if (solneniaOLEWrapper != null)
            {
                solneniaOLEWrapper.ReadWriteOptionValues(objectname, 0);
            }
        }
        public void SetOptionValues(string objectname)
        {
            if (solneniaOLEWrapper != null)
            {
                solneniaOLEWrapper.ReadWriteOptionValues(objectname, 1);
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
            }

        }
        /// <summary>
        /// Passes channelHandle and operation through unchanged. Returns -1 without a wrapper;
        /// otherwise it returns the wrapper's own result and copies its Last_COM_HResult into
        /// lastHResult.
        /// </summary>
        public int SymbolInformationFromTIAProject(long channelHandle, int operation)
        {
            int rc;

            if (solneniaOLEWrapper != null)
            {
                rc = solneniaOLEWrapper.SymbolInformationFromTIAProject(channelHandle, operation);
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
            }
            else
            {
                rc = -1;
            }

            return (rc);
        }

        /// <summary>
        /// Rebuilds channelList from the driver's current channel handles and names. When
        /// GetChannels fails, the old list stays in place and false is returned. On success the
        /// list object is replaced, so channels the driver no longer reports drop out of
        /// ChannelList.
        /// </summary>
        public bool GetChannelList()
        {
            bool rc = true;

            object[] objectNamelist = null;
            object[] objectHandlelist = null;
            object objectListlen = null;

            // The driver fills three outputs: the handles, the names and the count, where index i
            // in the handle and name arrays describes the same channel. The count and each handle
            // are unboxed as int, so they must come back as boxed int values or the cast throws.
            if (solneniaOLEWrapper.GetChannels(ref objectHandlelist, ref objectNamelist, ref objectListlen) == 0)
            {
                int i;

                List<CHFBChannel> newList = new List<CHFBChannel>();

                for (i = 0; i < (int)objectListlen; i++)
                {
                    CHFBChannel newChannel = new CHFBChannel(this, (int)objectHandlelist[i]);

                    // A base channel is made first only to read DrvObjectID and CommWay for this
                    // handle, because CommWay decides which subclass to build.
                    newChannel.GetPropertyValue<uint>(() => newChannel.DrvObjectID);
                    newChannel.GetPropertyValue<CHFBChannel.CommWay_t>(() => newChannel.CommWay);

                    // The values just read are parked on ourStack so that the subclass instance,
                    // created fresh for the same handle, gets them back below.
                    ourStack.Push(newChannel.CommWay);
                    ourStack.Push(newChannel.DrvObjectID);

                    // Each CommWay listed here gets its subclass on the same handle; any other
                    // CommWay keeps the base CHFBChannel instance.
                    switch (newChannel.CommWay)
                    {
                        case CHFBChannel.CommWay_t.FMS_CIF_50:
                            newChannel = new CHFBChannel_FMS_CIF_50(this, newChannel.Handle);
                            break;
                        case CHFBChannel.CommWay_t.FDL_CIFX:
                            newChannel = new CHFBChannel_FDL_CIFX(this, newChannel.Handle);
                            break;
                        case CHFBChannel.CommWay_t.DP_CIFX_CIF50:
                            newChannel = new CHFBChannel_DP_CIFX_CIF50(this, newChannel.Handle);
                            break;
                        case CHFBChannel.CommWay_t.PROFINET_CIFX:
                            newChannel = new CHFBChannel_PROFINET_CIFX(this, newChannel.Handle);
                            break;
                        case CHFBChannel.CommWay_t.ETHERCAT_CIFX:
                            newChannel = new CHFBChannel_EtherCAT_CIFX(this, newChannel.Handle);
                            break;
                        case CHFBChannel.CommWay_t.CCLINK_CIFX:
                            newChannel = new CHFBChannel_CCLINK_CIFX(this, newChannel.Handle);
                            break;
                        case CHFBChannel.CommWay_t.DN_CIFX:
                            newChannel = new CHFBChannel_DEVICENET_CIFX(this, newChannel.Handle);
                            break;
                        default:
                            break;
                    }

                    if (newChannel != null)
                    {
                        // Pops in reverse push order: DrvObjectID first, then CommWay.
                        newChannel.DrvObjectID = (uint)ourStack.Pop();
                        newChannel.CommWay = (CHFBChannel.CommWay_t)ourStack.Pop();

                        newChannel.Name = objectNamelist[i].ToString();

                        // Channels are registered with the driver as parent type and String.Empty
                        // as parent name. A name or ID already present is left as it is.
                        AddObjectToNameDictionary(newChannel.Name, ObjectTypes_t.channel, ObjectTypes_t.driver, String.Empty);
                        AddObjectToIdDictionary(newChannel.DrvObjectID, ObjectTypes_t.channel);

                        // A channel with the same name in the previous list hands over its
                        // DeviceList, event subscribers and Tag, so device objects and listeners
                        // carry across the refresh. Matching is by name, so a renamed channel
                        // takes nothing from its old object.
                        CHFBChannel oldChannel = channelList.Find(x => (x.Name==newChannel.Name));
                        if (oldChannel != null)
                        {
                            newChannel.DeviceList = oldChannel.DeviceList;
                            oldChannel.CopyEventSubscribers(newChannel);
                            newChannel.Tag = oldChannel.Tag;
                        }

                        // The Configuration category is read from the driver only after the
                        // instance, its ID, CommWay and name are in place.
                        newChannel.GetPropertyValues("Configuration");

                        newList.Add(newChannel);

                    }
                    else
                    {
                        ourStack.Pop();
                        rc = false;
                    }
                }

                //
                //  we will create a new channel list
                //
                channelList = newList;

            }
            else
            {
                // On failure the current list stays unchanged, and the driver's error code and
                // text are kept.
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }

            return (rc);
        }

        /// <summary>
        /// Calls SendObjectListChangeEvent with a null list and handle 0 before emptying the list.
        /// The two dictionaries keep their entries, and the method always returns true.
        /// </summary>
        public bool ClearChannelList()
        {
            bool rc = true;

            SendObjectListChangeEvent(null, 0);

            channelList.Clear();

            return (rc);
        }

        /// <summary>
        /// Refreshes just one channel, found by exact name, into a CommWay-specific instance and
        /// returns it through commWaySpecChannel. Unlike GetChannelList, it neither adds to the
        /// dictionaries nor takes over the old DeviceList. It removes the old object and appends
        /// the new one, which moves the channel to the end of ChannelList. If no channel has that
        /// name, it returns true with commWaySpecChannel null, so callers must check the out value
        /// too.
        /// </summary>
        public bool GetChannelByNameAndCreateCommWaySpecInstance(string name, out CHFBChannel commWaySpecChannel)
        {
            bool rc = true;

            object[] objectNamelist = null;
            object[] objectHandlelist = null;
            object objectListlen = null;

            commWaySpecChannel = null;

            if (solneniaOLEWrapper.GetChannels(ref objectHandlelist, ref objectNamelist, ref objectListlen) == 0)
            {
                for (int i = 0; i < (int)objectListlen; i++)
                {
                    if (objectNamelist[i].ToString() == name)
                    {
                        CHFBChannel newChannel = new CHFBChannel(this, (int)objectHandlelist[i]);

                        // Reads CommWay before DrvObjectID, the reverse of GetChannelList, but the
                        // pushes below use the same order, so the pops still match.
                        newChannel.GetPropertyValue<CHFBChannel.CommWay_t>(() => newChannel.CommWay);
                        newChannel.GetPropertyValue<uint>(() => newChannel.DrvObjectID);

                        ourStack.Push(newChannel.CommWay);
                        ourStack.Push(newChannel.DrvObjectID);

                        switch (newChannel.CommWay)
                        {
                            case CHFBChannel.CommWay_t.FMS_CIF_50:
                                newChannel = new CHFBChannel_FMS_CIF_50(this, newChannel.Handle);
                                break;
                            case CHFBChannel.CommWay_t.FDL_CIFX:
                                newChannel = new CHFBChannel_FDL_CIFX(this, newChannel.Handle);
                                break;
                            case CHFBChannel.CommWay_t.DP_CIFX_CIF50:
                                newChannel = new CHFBChannel_DP_CIFX_CIF50(this, newChannel.Handle);
                                break;
                            case CHFBChannel.CommWay_t.PROFINET_CIFX:
                                newChannel = new CHFBChannel_PROFINET_CIFX(this, newChannel.Handle);
                                break;
                            case CHFBChannel.CommWay_t.ETHERCAT_CIFX:
                                newChannel = new CHFBChannel_EtherCAT_CIFX(this, newChannel.Handle);
                                break;
                            case CHFBChannel.CommWay_t.CCLINK_CIFX:
                                newChannel = new CHFBChannel_CCLINK_CIFX(this, newChannel.Handle);
                                break;
                            case CHFBChannel.CommWay_t.DN_CIFX:
                                newChannel = new CHFBChannel_DEVICENET_CIFX(this, newChannel.Handle);
                                break;
                            default:
                                break;
                        }

                        if (newChannel != null)
                        {
                            newChannel.DrvObjectID = (uint)ourStack.Pop();
                            newChannel.CommWay = (CHFBChannel.CommWay_t)ourStack.Pop();

                            newChannel.Name = objectNamelist[i].ToString();

                            CHFBChannel oldChannel = channelList.Find(x => (x.Name == newChannel.Name));
                            if (oldChannel != null)
                            {
                                oldChannel.CopyEventSubscribers(newChannel);
                                newChannel.Tag = oldChannel.Tag;

                                channelList.Remove(oldChannel);
                            }
                            // When no older object existed, the channel is simply appended; its
                            // DeviceList was not copied from anywhere.
                            channelList.Add(newChannel);
                            commWaySpecChannel = newChannel;
                            rc = true;
                        }
                        else
                        {
                            ourStack.Pop();
                            ourStack.Pop();
                            rc = false;
                        }

                        // Stops at the first channel with that name, so later ones with the same
                        // name are never looked at.
                        break;
                    }
                }
            }
            else
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }


            return (rc);
        }

        /// <summary>
        /// Creates a channel in the driver with only CommWay set, then places it relative to
        /// targetPosHandle, rebuilds the list and notifies listeners with the new handle.
        /// </summary>
        public bool AddChannel(CHFBChannel.CommWay_t commWay, Add_Positions insertPos, int targetPosHandle)
        {
            object[] clearError = null;
            object[] fieldNames = new object[1];
            object[] fieldValues = new object[1];
            object newChannelHandle = null;

            fieldNames[0] = "CommWay";
            fieldValues[0] = (int)commWay;

            if (solneniaOLEWrapper.AddChannel(fieldNames, fieldValues, ref clearError, ref newChannelHandle) != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                return (false);
            }
            else
            {
                // A zero return from AddChannel is not enough on its own, because clearError can
                // still hold per-field codes, and any non-zero code fails the call with
                // lastHResult set to -1. For example, a code of 255 gives text ending in "0xff",
                // and -1 gives "0xffffffff", because Convert.ToString prints the int's
                // two's-complement bits.
                if (clearError != null)
                {
                    foreach (object ce in clearError)
                    {
                        if (ce != null)
                        {
                            if ((int)ce != 0)
                            {
                                lastHResult = -1;
                                lastErrorString = "HFBOPCWrapper.AddChannel() failed. ErrorCode (hex) = 0x" + Convert.ToString((int)ce, 16);
                                return (false);
                            }
                        }
                    }
                }

                // above maps to insertBefore true and below maps to false. Any other insertPos
                // keeps the position the driver chose. If the move fails, false is returned
                // although the channel already exists in the driver, and the local list is not
                // refreshed.
                if (insertPos == Add_Positions.above)
                {
                    if (solneniaOLEWrapper.MoveChannel((int)newChannelHandle, true, targetPosHandle) != 0)
                    {
                        lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                        lastErrorString = solneniaOLEWrapper.LastErrorString;
                        return (false);
                    }
                }
                else if (insertPos == Add_Positions.below)
                {
                    if (solneniaOLEWrapper.MoveChannel((int)newChannelHandle, false, targetPosHandle) != 0)
                    {
                        lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                        lastErrorString = solneniaOLEWrapper.LastErrorString;
                        return (false);
                    }
                }

                // The refresh result is not checked. ToList<CHFBObjectBase> puts the channels into
                // a new list typed as the base class, and that list goes out together with the new
                // handle.
                GetChannelList();
                var objectList = channelList.ToList<CHFBObjectBase>();
                SendObjectListChangeEvent(objectList, (int)newChannelHandle);

                return (true);
            }



        }

        /// <summary>
        /// Only the driver and the two dictionaries are updated, so the channel object stays in
        /// ChannelList until the next GetChannelList. Listeners receive a Remove action with the
        /// channel's DrvObjectID.
        /// </summary>
        public bool RemoveChannel(CHFBChannel channel)
        {
            bool rc = true;

            if (solneniaOLEWrapper.RemoveChannel(channel.Handle) != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }
            else
            {
                ObjectNameDictionary.Remove(channel.Name);
                RemoveObjectFromIdDictionary(channel.DrvObjectID, ObjectTypes_t.channel);

                OnObjectListChanged(ObjectListChangedEventArgs.Action.Remove, channel.DrvObjectID, 0, 0);
            }

            return (rc);
        }

        /// <summary>
        /// withChilds is passed through to the driver, which fills newChannelHandle. That handle is
        /// sent to listeners along with the rebuilt list.
        /// </summary>
        public bool DuplicateChannel(CHFBChannel srcChannel, bool withChilds)
        {
            int newChannelHandle = 0;
            if (solneniaOLEWrapper.DuplicateChannel(srcChannel.Handle, withChilds, ref newChannelHandle) != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                return (false);

            }

            GetChannelList();
            var objectList = channelList.ToList<CHFBObjectBase>();
            SendObjectListChangeEvent(objectList, newChannelHandle);

            return true;
        }
        /// <summary>
        /// The parameter channelList hides the field of the same name, so the body reaches the
        /// local list through the ChannelList property. After a successful sort, the list is
        /// rebuilt and each channel's Configuration values are read again before listeners receive
        /// the Resort action.
        /// </summary>
        public bool SortChannels(String[] channelList)
        {
            bool rc = true;

            if (solneniaOLEWrapper.SortChannels(this.handle, channelList) == 0)
            {
                GetChannelList();
                foreach (CHFBChannel channel in this.ChannelList)
                {
                    channel.GetPropertyValues("Configuration");
                }
                OnObjectListChanged(ObjectListChangedEventArgs.Action.Resort, 0, 0, 0);
            }
            else
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }

            return (rc);
        }

        /// <summary>
        /// Moves the channel only in the driver: ChannelList keeps its old order until
        /// GetChannelList runs, and no event is raised. AddChannel calls the wrapper's MoveChannel
        /// itself and then refreshes.
        /// </summary>
        public bool MoveChannel(Int32 moveHandle, bool insertBefore, Int32 targetHandle)
        {
            bool rc = true;



            if (solneniaOLEWrapper.MoveChannel(moveHandle, insertBefore, targetHandle) == 0)
            {
            }
            else
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }

            return (rc);
        }

        /// <summary>
        /// lastHResult and lastErrorString change only when Start fails.
        /// </summary>
        public bool StartDriver()
        {
            bool rc = true;

            if (solneniaOLEWrapper.Start() != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }

            return (rc);
        }

        /// <summary>
        /// Like StartDriver, the error fields change only when Stop fails.
        /// </summary>
        public bool StopDriver()
        {
            bool rc = true;

            if (solneniaOLEWrapper.Stop() != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }

            return (rc);
        }

        /// <summary>
        /// lastHResult and lastErrorString are updated only on failure. The ref values come back as the driver
        /// leaves them.
        /// </summary>
        public bool ParseAddressString(string ioAddress, ref uint deviceHandle, ref uint dbHandle, ref uint memArea, ref uint obNo, ref uint byteIndex, ref uint bitNo, ref uint dataType, ref uint sigCondId,
                    ref int eguMin, ref int eguMax, ref uint hwoId, ref uint arraySize, ref uint stringLen, ref uint reserve, ref uint memBlockNumber, ref bool isLicensed)
        {
            bool rc = true;

            if (solneniaOLEWrapper.ParseAddressString(ioAddress, ref deviceHandle, ref dbHandle, ref memArea, ref obNo, ref byteIndex, ref bitNo, ref dataType, ref sigCondId,
                    ref eguMin, ref eguMax, ref hwoId, ref arraySize, ref stringLen, ref reserve, ref memBlockNumber, ref isLicensed) != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }
            return (rc);
        }

        /// <summary>
        /// On success, dataBlockHandle and ioAddressString hold the driver's results. On failure,
        /// lastHResult and lastErrorString hold the error.
        /// </summary>
        public bool FormatAddressString(uint deviceHandle, uint memArea, uint dbNo, uint byteIndex, uint bitNo, uint dataType, uint sigCondId, int eguMin,
                                    int eguMax, uint hwoId, uint arraySize, uint stringLen, uint reserve, ref uint dataBlockHandle, ref string ioAddressString)
        {
            bool rc = true;

            if (solneniaOLEWrapper.FormatAddressString(deviceHandle, memArea, dbNo, byteIndex, bitNo, dataType, sigCondId, eguMin,
                                            eguMax, hwoId, arraySize, stringLen, reserve, ref dataBlockHandle, ref ioAddressString) != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }
            return (rc);
        }

        /// <summary>
        /// sigCondFuncs is filled by the driver. On failure, lastHResult and lastErrorString hold the error.
        /// </summary>
        public bool GetSigCondsForDataType(uint dataType, ref List<string> sigCondFuncs)
        {
            bool rc = true;

            if (solneniaOLEWrapper.GetSigCondsForDataType(dataType, ref sigCondFuncs) != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }
            return (rc);
        }

        /// <summary>
        /// Searches the cached ChannelList and each channel's DeviceList, not the driver, so a
        /// device can be found only after it has been loaded into those lists. Always returns true;
        /// a miss shows only as deviceObject being null.
        /// </summary>
        public bool GetDeviceByHandle(uint deviceHandle, ref CHFBDevice deviceObject)
        {
            bool rc = true;

            deviceObject = null;

            foreach (CHFBChannel channel in this.ChannelList)
            {
                foreach (CHFBDevice device in channel.DeviceList)
                {
                    if (device.Handle == deviceHandle)
                    {
                        deviceObject = device;
                        // The break leaves only the device loop; the check after that loop then
                        // leaves the channel loop, so the first match wins.
                        break;
                    }
                }

                if (deviceObject != null) break;

            }

            return (rc);
        }


    }
}

/*
 * Models one driver channel, plus board-specific channel types for the cifX and CIF boards. Each
 * channel holds its configuration, online state and statistics as plain fields and turns its enum
 * values into display names and role flags through static tables. Device changes go to the driver
 * first, using the channel's handle. After an add, duplicate or sort, GetDeviceList rebuilds
 * DeviceList from the driver's answer, carrying data blocks, subscribers and Tag across by device
 * name, and then listeners are told. MoveDevice and RemoveDevice leave DeviceList as it is. Each
 * failing driver call stores its HRESULT and message and makes the method return false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace IxroTra
{
    //
    // CHFBChannel
    //
    /// <summary>
    /// A channel of the driver and the base of the communication-way specific channels below. The
    /// handle given to the constructor is the one every property read and write sends to the
    /// driver. The channel keeps its own device list in step with the driver, the same way CHFBDrv
    /// keeps its channel list.
    /// </summary>
    public class CHFBChannel : CHFBObjectBase
    {

        /// <summary>
        /// Communication ways. The e..._State names used by the configuration forms are second
        /// names of the cifX/CIF ways CHFBDrv switches on, so each pair shares one value.
        /// </summary>
        public enum CommWay_t
        {
            /// <summary>
            /// none is 0, the default of an unset commWay field, so a channel whose configuration
            /// has not been read reports none; none has a display name but no entry in
            /// CommWay2FlagDictionary.
            /// </summary>
            none = 0,
            NO_COMM = 1,
            FMS_CIF_50 = 2,
            FDL_CIFX = 3,
            DP_CIFX_CIF50 = 4,
            PROFINET_CIFX = 5,
            ETHERCAT_CIFX = 6,
            CCLINK_CIFX = 7,
            DN_CIFX = 8,
            MbRtu = 9,
            ETH_TCP = 10,
            ETH_UDP = 11,
            ETH_TCP_ISO_on_TCP = 12,
            S7_PROFINET = 13,
            BCO_HOST_SERVER = 14,
            STFW = 15,
            /// <summary>
            /// eOpenLnx_State is the only e..._State name with a value of its own, and it is the
            /// name the tables below use for 16.
            /// </summary>
            eOpenLnx_State = 16,

            /// <summary>
            /// Two names share each of these values, so ToString of such a value may give either
            /// name; CommWayName takes the display name from the table instead. A switch allows one
            /// case label per value, so GetDeviceList's cases use the first names only.
            /// </summary>
            eFMS_State = FMS_CIF_50,
            eFDL_State = FDL_CIFX,
            ePB_DP_State = DP_CIFX_CIF50,
            ePN_IO_State = PROFINET_CIFX,
            eEC_MS_State = ETHERCAT_CIFX,
            eCL_MS_State = CCLINK_CIFX,
            eDN_MS_State = DN_CIFX
        };

        /// <summary>
        /// The role a communication way plays. The memory area and data type tables of
        /// CHFBDataBlockPhys hold, per entry, the ORed flags of every role the entry is valid for,
        /// and are searched with HasFlag of one channel's flag. UNDEFINED and NOT_YET_SPECIFIED
        /// are 0, so HasFlag of either is true for every entry: a lookup made before the channel
        /// is known matches any communication way.
        /// </summary>
        [Flags]
        public enum CommWayFlags_t
        {
            /// <summary>
            /// Both names are one value, so a CommWayFlag result of 0 cannot tell an unknown way
            /// from one not yet read.
            /// </summary>
            UNDEFINED = 0,
            NOT_YET_SPECIFIED = 0,
            ClientCommWayFlag = 1,
            ServerCommWayFlag = 2,
            PublisherCommWayFlag = 4,
            Mitsui_ASCII = 8,
            /// <summary>
            /// AnyCommWayFlag is 1 | 2 | 4 | 8 = 15, so a table entry marked with it passes HasFlag
            /// for every single role flag.
            /// </summary>
            AnyCommWayFlag = ClientCommWayFlag | ServerCommWayFlag | PublisherCommWayFlag | Mitsui_ASCII
        };

        /// <summary>
        /// I/O address syntax of the channel's symbols.
        /// </summary>
        public enum IoAddrSyntaxNum_t
        {
            /// <summary>
            /// SIMATIC is 0, so a channel whose syntax was never set reports SIMATIC, and
            /// IOAddrSyntaxFlag gives byte_bit for it.
            /// </summary>
            SIMATIC = 0,
            IO_ADDR_SYNTAX_NUM_S7M_COMPATIBLE = 1,
            IO_ADDR_SYNTAX_NUM_S7_NOTATION_GERMAN = 2,
            IO_ADDR_SYNTAX_NUM_S7_NOTATION_IEC = 3
        };

        /// <summary>
        /// How an address is written in the syntax. The data type table of CHFBDataBlockPhys is
        /// searched with HasFlag of the channel's flag, so UNDEFINED matches every entry.
        /// </summary>
        [Flags]
        public enum IoAddrSyntaxFlags_t
        {
            UNDEFINED = 0,
            byte_bit = 1,
            /// <summary>
            /// IOAddrSyntaxFlag produces only byte_bit or UNDEFINED, so OMRON_FINS is never derived
            /// from a channel's syntax in this class.
            /// </summary>
            OMRON_FINS = 2
        };

        /// <summary>
        /// The owning driver; GetDeviceList and RemoveDevice update its name and id dictionaries
        /// through it.
        /// </summary>
        private CHFBDrv drvObject;
        /// <summary>
        /// GetDeviceList swaps in a whole new list rather than editing this one in place.
        /// </summary>
        private List<CHFBDevice> deviceList;
        private object tag;

        /* CHANNEL - Configuration */
        private CommWay_t commWay;
        private string description;
        private short enabledNum;
        private IoAddrSyntaxNum_t ioAddrSyntaxNum;
        /// <summary>
        /// Null until set; RegOffsetName checks for null before its lookup.
        /// </summary>
        private string regOffsetAsc;
        /// <summary>
        /// Null until a non-null array is assigned; because the setter ignores null, it can never
        /// go back to null afterwards.
        /// </summary>
        private object[] symbolList;

        /* CHANNEL - OnlineState */
        private short licensedNum;
        private bool devSumAlarm;

        /* CHANNEL - Statistic */
        private int msgTransmitCount;
        private int msgReceiveCount;
        private int unsolCount;
        private int msgTimeoutCount;
        private int msgRetryCount;
        private int msgErrorCount;
        private int pollOverrunCount;
        /// <summary>
        /// A stored value, not counted from deviceList; nothing in this class keeps the two equal.
        /// </summary>
        private int deviceCount;
        private int dataBlockCount;
        private int dataBlockLength;
        private int currReqBytes;
        private int fragmentCount;
        private int telesPerSecond;
        private int bytesPerSecond;
        private int pendingWritesCurr;
        private int pendingWritesMax;
        private int connEstablished;

        //
        // Constructor
        //
        /// <summary>
        /// The handle is kept, so every property read and write goes to this channel in the
        /// driver. The device list starts empty until GetDeviceList runs.
        /// </summary>
        public CHFBChannel(CHFBDrv drvObject, int channelHandle)
        {
            // The driver object is kept for the dictionary updates later on; no driver call is
            // made during construction.
            this.drvObject = drvObject;
            // handle is the inherited field that every wrapper call in this class passes to
            // identify the channel.
            this.handle = channelHandle;
            // An empty list rather than null lets the first GetDeviceList call Find on it, and
            // lets a channel whose devices were never read show an empty DeviceList.
            this.deviceList = new List<CHFBDevice>();
        }

        //
        // Properties
        //
        public CHFBDrv DrvObject
        {
            // Read-only, so a channel stays tied to the driver given at construction.
            get
            {
                return drvObject;
            }
        }

        public List<CHFBDevice> DeviceList
        {
            get
            {
                // Returns the list itself; since GetDeviceList swaps in a new list, a reference
                // taken before a rebuild keeps the old device objects.
                return deviceList;
            }
            set
            {
                // Callers must not set null here, because GetDeviceList calls Find on this list.
                deviceList = value;
            }
        }

        /// <summary>
        /// Holds the channel's configuration form; the channel itself never reads it.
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

        /// <summary>
        /// Setting CommWay only stores the value. CommWayName, CommWayFlag and the device type
        /// chosen by the next GetDeviceList follow it at once, but devices already in DeviceList
        /// keep their type.
        /// </summary>
        [CategoryAttribute("Configuration")]
        public CommWay_t CommWay
        {
            get
            {
                return commWay;
            }
            set
            {
                commWay = value;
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
        /// 1 means enabled and 0 disabled.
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
        public IoAddrSyntaxNum_t IOAddrSyntaxNum
        {
            get
            {
                return ioAddrSyntaxNum;
            }
            set
            {
                ioAddrSyntaxNum = value;
            }
        }

        /// <summary>
        /// The object's own symbol list ("name;PhysAddress" lines), kept as CHFBDrv keeps the
        /// global one; a null value is ignored.
        /// </summary>
        [CategoryAttribute("Configuration")]
        public override object[] SymbolList
        {
            get { return symbolList; }
            // The array is stored by reference, so later changes the caller makes to its elements
            // show up here.
            set { if (value != null) symbolList = value; }
        }

        /// <summary>
        /// "B" when a register offset counts bytes, "E" when it counts elements.
        /// </summary>
        [CategoryAttribute("Configuration")]
        public string RegOffsetAsc
        {
            // Stored as given, with no check; any letter other than "B" or "E", lower case
            // included, leaves RegOffsetName null.
            get
            {
                return regOffsetAsc;
            }
            set
            {
                regOffsetAsc = value;
            }
        }

        /// <summary>
        /// The names below are derived from the configuration values through the class tables, so
        /// they follow a value as soon as it is set. A value without a name gives null.
        /// </summary>
        public string CommWayName
        {
            get
            {
                string name;
                // On a miss TryGetValue sets name to null, and that is what the getter returns;
                // for example, CommWay set to (CommWay_t)17 gives null here.
                CommWayEnum2NameDictionary.TryGetValue(commWay, out name);
                return name;
            }
        }

        /// <summary>
        /// False for a communication way that this program has no name for, for example one that
        /// a newer driver reports.
        /// </summary>
        public bool CommWaySupported
        {
            get
            {
                // The aliases share values, so a channel set to eFMS_State counts as supported,
                // just as FMS_CIF_50 does.
                return CommWayEnum2NameDictionary.ContainsKey(commWay);
            }
        }

        public CommWayFlags_t CommWayFlag
        {
            get
            {
                CommWayFlags_t flag;
                // TryGetValue already leaves flag at 0 on a miss, so this assignment only makes
                // UNDEFINED explicit. For example, ETH_UDP gives PublisherCommWayFlag (4), which
                // matches a table entry of 5 (Client | Publisher) under HasFlag but not an entry
                // of 1.
                if (!CommWay2FlagDictionary.TryGetValue(commWay, out flag))
                    flag = CommWayFlags_t.UNDEFINED;
                return flag;
            }
        }

        public string IOAddrSyntaxName
        {
            get
            {
                string name;
                // A syntax value outside the table, such as (IoAddrSyntaxNum_t)7, gives null.
                IoAddrSyntaxEnum2NameDictionary.TryGetValue(ioAddrSyntaxNum, out name);
                return name;
            }
        }

        /// <summary>
        /// Every S7 syntax writes an address as byte and bit.
        /// </summary>
        public IoAddrSyntaxFlags_t IOAddrSyntaxFlag
        {
            get
            {
                // The flag depends only on membership in the name table, so all four named
                // syntaxes give byte_bit, and an integer outside 0 to 3 cast to the enum gives
                // UNDEFINED.
                return IoAddrSyntaxEnum2NameDictionary.ContainsKey(ioAddrSyntaxNum) ? IoAddrSyntaxFlags_t.byte_bit : IoAddrSyntaxFlags_t.UNDEFINED;
            }
        }

        public string RegOffsetName
        {
            get
            {
                string name = null;
                // The null check is needed because Dictionary.TryGetValue throws
                // ArgumentNullException for a null key. The lookup is case-sensitive, so "B" gives
                // "Byte Offset" and "b" gives null.
                if (regOffsetAsc != null)
                    RegOffsetAsc2NameDictionary.TryGetValue(regOffsetAsc, out name);
                return name;
            }
        }

        /* CHANNEL - OnlineState */
        /// <summary>
        /// 0 when the licence does not cover the channel.
        /// </summary>
        [CategoryAttribute("OnlineState")]
        public short LicensedNum
        {
            get
            {
                return licensedNum;
            }
            set
            {
                licensedNum = value;
            }
        }

        /// <summary>
        /// Set while any device of the channel is in alarm.
        /// </summary>
        [CategoryAttribute("OnlineState")]
        public bool DevSumAlarm
        {
            get
            {
                return devSumAlarm;
            }
            set
            {
                devSumAlarm = value;
            }
        }

        /* CHANNEL - Statistic */
        [CategoryAttribute("Statistics")]
        [Resetable]
        public int MsgTransmitCount { get => msgTransmitCount; set => msgTransmitCount = value; }

        /// <summary>
        /// All the statistics are plain stored fields; the setters take any int without a range
        /// check.
        /// </summary>
        [CategoryAttribute("Statistics")]
        [Resetable]
        public int MsgReceiveCount { get => msgReceiveCount; set => msgReceiveCount = value; }

        [CategoryAttribute("Statistics")]
        [Resetable]
        public int UnsolCount { get => unsolCount; set => unsolCount = value; }

        [CategoryAttribute("Statistics")]
        [Resetable]
        public int MsgTimeoutCount { get => msgTimeoutCount; set => msgTimeoutCount = value; }

        [CategoryAttribute("Statistics")]
        [Resetable]
        public int MsgRetryCount { get => msgRetryCount; set => msgRetryCount = value; }

        [CategoryAttribute("Statistics")]
        [Resetable]
        public int MsgErrorCount { get => msgErrorCount; set => msgErrorCount = value; }

        [CategoryAttribute("Statistics")]
        [Resetable]
        public int PollOverrunCount { get => pollOverrunCount; set => pollOverrunCount = value; }

        /// <summary>
        /// DeviceCount, DataBlockCount, DataBlockLength, CurrReqBytes, FragmentCount and
        /// PendingWritesCurr are the only statistics here without [Resetable].
        /// </summary>
        [CategoryAttribute("Statistics")]
        public int DeviceCount { get => deviceCount; set => deviceCount = value; }

        [CategoryAttribute("Statistics")]
        public int DataBlockCount { get => dataBlockCount; set => dataBlockCount = value; }

        [CategoryAttribute("Statistics")]
        public int DataBlockLength { get => dataBlockLength; set => dataBlockLength = value; }

        [CategoryAttribute("Statistics")]
        public int CurrReqBytes { get => currReqBytes; set => currReqBytes = value; }

        [CategoryAttribute("Statistics")]
        public int FragmentCount { get => fragmentCount; set => fragmentCount = value; }

        /// <summary>
        /// The two per-second rates carry [Resetable], like the running message counters above.
        /// </summary>
        [CategoryAttribute("Statistics")]
        [Resetable]
        public int TelesPerSecond { get => telesPerSecond; set => telesPerSecond = value; }

        [CategoryAttribute("Statistics")]
        [Resetable]
        public int BytesPerSecond { get => bytesPerSecond; set => bytesPerSecond = value; }

        [CategoryAttribute("Statistics")]
        public int PendingWritesCurr { get => pendingWritesCurr; set => pendingWritesCurr = value; }

        /// <summary>
        /// Of the pending-write pair, only the maximum carries [Resetable].
        /// </summary>
        [CategoryAttribute("Statistics")]
        [Resetable]
        public int PendingWritesMax { get => pendingWritesMax; set => pendingWritesMax = value; }

        [CategoryAttribute("Statistics")]
        [Resetable]
        public int ConnEstablished { get => connEstablished; set => connEstablished = value; }

        //
        // Methods
        //
        /// <summary>
        /// Rebuilds DeviceList from the driver in the driver's own order, the way
        /// CHFBDrv.GetChannelList rebuilds the channel list. The channel's CommWay chooses the
        /// device subclass. A device already in the list (matched by name) hands its data blocks,
        /// event subscribers and Tag on to the new instance. Each device is entered in the
        /// driver's name and id dictionaries; an entry already present is left as it is.
        /// </summary>
        public bool GetDeviceList()
        {
            // rc turns false only when the driver refuses the device list; a failed configuration
            // read of one device below does not change it.
            bool rc = true;

            // The wrapper fills three outputs. The handle and name at the same index describe one
            // device, and the length says how many entries to read.
            object[] objectNamelist = null;
            object[] objectHandlelist = null;
            object objectListlen = null;

            // A return of 0 means success. Any other value leaves DeviceList untouched and stores
            // the error.
            if (solneniaOLEWrapper.GetDevices(handle, ref objectHandlelist, ref objectNamelist, ref objectListlen) == 0)
            {
                int i;

                // The new devices are gathered separately and swapped in at the end. An exception
                // in the loop therefore leaves the old list in place, and devices the driver no
                // longer reports drop out of the new one.
                List<CHFBDevice> newList = new List<CHFBDevice>();

                // objectListlen is unboxed as int, so the driver must return a boxed Int32; a
                // length of 0 gives an empty DeviceList.
                for (i = 0; i < (int)objectListlen; i++)
                {
                    CHFBDevice newDevice;

                    // The subclass follows the channel's commWay field at the time of the call, so
                    // the field must hold the driver's value before this runs; while it is still
                    // none (0), every device becomes a plain CHFBDevice.
                    switch (commWay)
                    {
                        case CommWay_t.FMS_CIF_50:
                            newDevice = new CHFBDevice_FMS_CIF50(this, (int)objectHandlelist[i]);
                            break;
                        case CommWay_t.FDL_CIFX:
                            newDevice = new CHFBDevice_FDL_CIFX(this, (int)objectHandlelist[i]);
                            break;
                        case CommWay_t.DP_CIFX_CIF50:
                            newDevice = new CHFBDevice_DP_CIFX_CIF50(this, (int)objectHandlelist[i]);
                            break;
                        case CommWay_t.PROFINET_CIFX:
                            newDevice = new CHFBDevice_PROFINET_CIFX(this, (int)objectHandlelist[i]);
                            break;
                        case CommWay_t.ETHERCAT_CIFX:
                            newDevice = new CHFBDevice_EtherCAT_CIFX(this, (int)objectHandlelist[i]);
                            break;
                        case CommWay_t.CCLINK_CIFX:
                            newDevice = new CHFBDevice_CCLINK_CIFX(this, (int)objectHandlelist[i]);
                            break;
                        case CommWay_t.DN_CIFX:
                            newDevice = new CHFBDevice_DEVICENET_CIFX(this, (int)objectHandlelist[i]);
                            break;
                        // Any other communication way keeps the plain CHFBDevice.
                        default:
                            newDevice = new CHFBDevice(this, (int)objectHandlelist[i]);
                            break;
                    }

                    // The id is requested before the dictionary calls because
                    // AddObjectToIdDictionary below is keyed by it.
                    newDevice.GetPropertyValue<uint>(() => newDevice.DrvObjectID);
                    // The name is set before the name dictionary entry and the Find below, which
                    // both use it; objectNamelist[i] must not be null, since ToString is called on
                    // it.
                    newDevice.Name = objectNamelist[i].ToString();

                    // The device is entered under its own name, with this channel's Name as its
                    // parent.
                    drvObject.AddObjectToNameDictionary(newDevice.Name, CHFBDrv.ObjectTypes_t.device, CHFBDrv.ObjectTypes_t.channel, this.Name);
                    drvObject.AddObjectToIdDictionary(newDevice.DrvObjectID, CHFBDrv.ObjectTypes_t.device);

                    // Find compares names with string == and returns the first match. A device
                    // renamed in the driver, even only in letter case, therefore starts without
                    // the old data blocks, subscribers and Tag.
                    CHFBDevice oldDevice = deviceList.Find(x => (x.Name == newDevice.Name));
                    if (oldDevice != null)
                    {
                        // The list object is handed over, not copied, so any later edit to it is
                        // seen through the new device.
                        newDevice.DataBlockList = oldDevice.DataBlockList;
                        oldDevice.CopyEventSubscribers(newDevice);
                        newDevice.Tag = oldDevice.Tag;
                    }

                    // Configuration is read after the carry-over, so it comes from the driver
                    // rather than from the old instance; the result of this read does not change
                    // rc.
                    newDevice.GetPropertyValues("Configuration");

                    newList.Add(newDevice);
                }

                // Devices found only in the old list are dropped here, and this method does not
                // remove their entries from the driver's dictionaries.
                deviceList = newList;
            }
            else
            {
                // The wrapper's last HRESULT and message are copied so callers can read them from
                // the channel.
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }

            return (rc);
        }

        /// <summary>
        /// Rereads the configuration of every device in the list. All devices are read even after
        /// a failure; the result is false when any read failed.
        /// </summary>
        public bool GetConfigPropertyValuesOfAllDevices()
        {
            // An empty device list returns true without any read.
            bool rc = true;

            foreach (CHFBDevice device in deviceList)
            {
                // A failure does not stop the loop, and each failure overwrites the stored error.
                // After failures on the first and third of three devices, the third device's error
                // is the one kept.
                if (!device.GetPropertyValues("Configuration"))
                {
                    lastHResult = device.Last_COM_HResult;
                    lastErrorString = device.LastErrorString;
                    rc = false;
                }
            }

            return (rc);
        }

        /// <summary>
        /// The driver adds the device at the end of the channel. Only above or below then moves it
        /// next to targetPosHandle. The device list is rebuilt before listeners hear of the new
        /// device, as in CHFBDrv.AddChannel.
        /// </summary>
        public bool AddDevice(Add_Positions insertPos, int targetPosHandle)
        {
            object[] clearError = null;
            // Empty name and value arrays ask the driver to add a device with no field values
            // passed in.
            object[] fieldNames = new object[0];
            object[] fieldValues = new object[0];
            // The wrapper returns the new handle boxed; it is unboxed as int for the move and the
            // event.
            object newDeviceHandle = null;

            if (solneniaOLEWrapper.AddDevice(handle, fieldNames, fieldValues, ref clearError, ref newDeviceHandle) != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                return (false);
            }
            else
            {
                // clearError may stay null, and the add then counts as successful.
                if (clearError != null)
                {
                    foreach (object ce in clearError)
                    {
                        if (ce != null)
                        {
                            // ce is unboxed as int, so each non-null element must be a boxed
                            // Int32. The first nonzero code ends the method with lastHResult set
                            // to -1.
                            if ((int)ce != 0)
                            {
                                lastHResult = -1;
                                // Convert.ToString with base 16 writes lower-case hex; for
                                // example, a code of 255 gives "0xff" and -1 gives "0xffffffff".
                                lastErrorString = "HFBOLEWrapper.AddDevice() failed. ErrorCode (hex) = 0x" + Convert.ToString((int)ce, 16);
                                // On this path the move, the list rebuild and the event are all
                                // skipped.
                                return (false);
                            }
                        }
                    }
                }

                // above maps to insertBefore true and below to false; any other position leaves
                // the device at the end, where the driver put it.
                if (insertPos == Add_Positions.above)
                {
                    // A failed move returns false with MoveDevice's error, before DeviceList is
                    // rebuilt or any event is sent.
                    if (!MoveDevice((int)newDeviceHandle, true, targetPosHandle))
                        return (false);
                }
                else if (insertPos == Add_Positions.below)
                {
                    if (!MoveDevice((int)newDeviceHandle, false, targetPosHandle))
                        return (false);
                }

                // The rebuild's result is not checked; the event is built from whatever DeviceList
                // holds afterwards.
                GetDeviceList();
                // ToList builds a new list typed as the base class, so the event gets a snapshot
                // that later rebuilds do not change.
                var objectList = deviceList.ToList<CHFBObjectBase>();
                SendObjectListChangeEvent(objectList, (int)newDeviceHandle);

                return (true);
            }
        }

        /// <summary>
        /// Like CHFBDrv.RemoveChannel: the device leaves both dictionaries, and the event is
        /// raised, only after the driver has removed it. DeviceList itself is not changed here.
        /// </summary>
        public bool RemoveDevice(CHFBDevice device)
        {
            bool rc = true;

            // Both this channel's handle and the device's handle go to the driver; nothing local
            // changes when the driver refuses.
            if (solneniaOLEWrapper.RemoveDevice(handle, device.Handle) != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }
            else
            {
                // The name entry is removed by device name alone, while the id entry is removed by
                // id and object type.
                drvObject.ObjectNameDictionary.Remove(device.Name);
                drvObject.RemoveObjectFromIdDictionary(device.DrvObjectID, CHFBDrv.ObjectTypes_t.device);

                // Listeners get the Remove action with the removed device's DrvObjectID, and zero
                // for the other two values.
                OnObjectListChanged(ObjectListChangedEventArgs.Action.Remove, device.DrvObjectID, 0, 0);
            }

            return (rc);
        }

        /// <summary>
        /// The driver places the copy after the source. The list is rebuilt before the event, so
        /// the event carries the copy's neighbours.
        /// </summary>
        public bool DuplicateDevice(CHFBDevice srcDevice, bool withChilds)
        {
            // The wrapper fills this with the copy's handle, which the event then carries.
            int newDeviceHandle = 0;
            // withChilds is passed to the driver unchanged.
            if (solneniaOLEWrapper.DuplicateDevice(handle, srcDevice.Handle, withChilds, ref newDeviceHandle) != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                return (false);
            }

            // As in AddDevice, the rebuild's result is not checked before the event.
            GetDeviceList();
            var objectList = deviceList.ToList<CHFBObjectBase>();
            SendObjectListChangeEvent(objectList, newDeviceHandle);

            return true;
        }

        /// <summary>
        /// On success the list is rebuilt in the new order and a Resort event carrying zero ids
        /// goes out. A list the driver refuses changes nothing here.
        /// </summary>
        public bool SortDevices(String[] deviceNames)
        {
            bool rc = true;

            // The names go to the driver as given; whether the set of names is accepted is decided
            // there.
            if (solneniaOLEWrapper.SortDevices(handle, deviceNames) == 0)
            {
                // The rebuild comes before the Resort event, so a listener that reads DeviceList
                // sees the new order.
                GetDeviceList();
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
        /// Only the driver's order changes here, as in CHFBDrv.MoveChannel. DeviceList keeps its
        /// old order until GetDeviceList runs again, and no event is raised.
        /// </summary>
        public bool MoveDevice(Int32 moveHandle, bool insertBefore, Int32 targetHandle)
        {
            bool rc = true;

            // insertBefore true places moveHandle before targetHandle and false places it after;
            // AddDevice uses this for above and below.
            if (solneniaOLEWrapper.MoveDevice(handle, moveHandle, insertBefore, targetHandle) != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }

            return (rc);
        }

        //
        // Class properties
        //
        public static readonly Dictionary<string, CommWay_t> CommWayName2EnumDictionary = new Dictionary<string, CommWay_t>()
        {
            {"None",                    CommWay_t.none},
            {"No Communication",        CommWay_t.NO_COMM},
            {"FMS (CIF 50)",            CommWay_t.FMS_CIF_50},
            {"FDL (cifX)",              CommWay_t.FDL_CIFX},
            {"PROFIBUS DP",             CommWay_t.DP_CIFX_CIF50},
            {"PROFINET IO",             CommWay_t.PROFINET_CIFX},
            {"EtherCAT",                CommWay_t.ETHERCAT_CIFX},
            {"CC-Link",                 CommWay_t.CCLINK_CIFX},
            {"DeviceNet",               CommWay_t.DN_CIFX},
            {"Modbus RTU",              CommWay_t.MbRtu},
            {"Ethernet TCP",            CommWay_t.ETH_TCP},
            {"Ethernet UDP",            CommWay_t.ETH_UDP},
            {"ISO on TCP",              CommWay_t.ETH_TCP_ISO_on_TCP},
            {"S7 PROFINET",             CommWay_t.S7_PROFINET},
            {"BCO Host Server",         CommWay_t.BCO_HOST_SERVER},
            {"Store and Forward",       CommWay_t.STFW},
            {"OpenLnx",                 CommWay_t.eOpenLnx_State}
        };

        /// <summary>
        /// Must remain the exact inverse of CommWayName2EnumDictionary. Each second name of an
        /// enum value shares the value, so it needs no entry of its own.
        /// </summary>
        public static readonly Dictionary<CommWay_t, string> CommWayEnum2NameDictionary = new Dictionary<CommWay_t, string>()
        {
            {CommWay_t.none,                "None"},
            {CommWay_t.NO_COMM,             "No Communication"},
            {CommWay_t.FMS_CIF_50,          "FMS (CIF 50)"},
            {CommWay_t.FDL_CIFX,            "FDL (cifX)"},
            {CommWay_t.DP_CIFX_CIF50,       "PROFIBUS DP"},
            {CommWay_t.PROFINET_CIFX,       "PROFINET IO"},
            {CommWay_t.ETHERCAT_CIFX,       "EtherCAT"},
            {CommWay_t.CCLINK_CIFX,         "CC-Link"},
            {CommWay_t.DN_CIFX,             "DeviceNet"},
            {CommWay_t.MbRtu,               "Modbus RTU"},
            {CommWay_t.ETH_TCP,             "Ethernet TCP"},
            {CommWay_t.ETH_UDP,             "Ethernet UDP"},
            {CommWay_t.ETH_TCP_ISO_on_TCP,  "ISO on TCP"},
            {CommWay_t.S7_PROFINET,         "S7 PROFINET"},
            {CommWay_t.BCO_HOST_SERVER,     "BCO Host Server"},
            {CommWay_t.STFW,                "Store and Forward"},
            {CommWay_t.eOpenLnx_State,      "OpenLnx"}
        };

        /// <summary>
        /// The role of each communication way. The bus masters and the Ethernet and serial
        /// clients poll their devices; the BCO host server answers; UDP and store-and-forward
        /// send unasked. A way not listed here has the role UNDEFINED.
        /// </summary>
        public static readonly Dictionary<CommWay_t, CommWayFlags_t> CommWay2FlagDictionary = new Dictionary<CommWay_t, CommWayFlags_t>()
        {
            {CommWay_t.NO_COMM,             CommWayFlags_t.ClientCommWayFlag},
            {CommWay_t.FMS_CIF_50,          CommWayFlags_t.ClientCommWayFlag},
            {CommWay_t.FDL_CIFX,            CommWayFlags_t.ClientCommWayFlag},
            {CommWay_t.DP_CIFX_CIF50,       CommWayFlags_t.ClientCommWayFlag},
            {CommWay_t.PROFINET_CIFX,       CommWayFlags_t.ClientCommWayFlag},
            {CommWay_t.ETHERCAT_CIFX,       CommWayFlags_t.ClientCommWayFlag},
            {CommWay_t.CCLINK_CIFX,         CommWayFlags_t.ClientCommWayFlag},
            {CommWay_t.DN_CIFX,             CommWayFlags_t.ClientCommWayFlag},
            {CommWay_t.MbRtu,               CommWayFlags_t.ClientCommWayFlag},
            {CommWay_t.ETH_TCP,             CommWayFlags_t.ClientCommWayFlag},
            {CommWay_t.ETH_UDP,             CommWayFlags_t.PublisherCommWayFlag},
            {CommWay_t.ETH_TCP_ISO_on_TCP,  CommWayFlags_t.ClientCommWayFlag},
            {CommWay_t.S7_PROFINET,         CommWayFlags_t.ClientCommWayFlag},
            {CommWay_t.BCO_HOST_SERVER,     CommWayFlags_t.ServerCommWayFlag},
            {CommWay_t.STFW,                CommWayFlags_t.PublisherCommWayFlag},
            {CommWay_t.eOpenLnx_State,      CommWayFlags_t.ClientCommWayFlag}
        };

        /// <summary>
        /// Keys are display names compared case-sensitively. A duplicate key in any of these static
        /// initializers would throw when the class is first used, making the whole type unusable;
        /// that is also why no alias of a shared CommWay_t value can be added as a second key in
        /// CommWayEnum2NameDictionary.
        /// </summary>
        public static readonly Dictionary<string, IoAddrSyntaxNum_t> IoAddrSyntaxName2EnumDictionary = new Dictionary<string, IoAddrSyntaxNum_t>()
        {
            {"SIMATIC",                 IoAddrSyntaxNum_t.SIMATIC},
            {"S7M compatible",          IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7M_COMPATIBLE},
            {"S7 Notation German",      IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7_NOTATION_GERMAN},
            {"S7 Notation IEC",         IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7_NOTATION_IEC}
        };

        /// <summary>
        /// Must remain the exact inverse of IoAddrSyntaxName2EnumDictionary.
        /// </summary>
        public static readonly Dictionary<IoAddrSyntaxNum_t, string> IoAddrSyntaxEnum2NameDictionary = new Dictionary<IoAddrSyntaxNum_t, string>()
        {
            {IoAddrSyntaxNum_t.SIMATIC,                                 "SIMATIC"},
            {IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7M_COMPATIBLE,       "S7M compatible"},
            {IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7_NOTATION_GERMAN,   "S7 Notation German"},
            {IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7_NOTATION_IEC,      "S7 Notation IEC"}
        };

        /// <summary>
        /// Display name to the letter the driver stores in RegOffsetAsc. Both tables are plain
        /// dictionaries: with string keys and string values a value indexer could not be told
        /// from the key indexer.
        /// </summary>
        public static readonly Dictionary<string, string> RegOffsetName2AscDictionary = new Dictionary<string, string>()
        {
            {"Byte Offset",     "B"},
            {"Element Offset",  "E"}
        };

        /// <summary>
        /// Must remain the exact inverse of RegOffsetName2AscDictionary.
        /// </summary>
        public static readonly Dictionary<string, string> RegOffsetAsc2NameDictionary = new Dictionary<string, string>()
        {
            {"B",   "Byte Offset"},
            {"E",   "Element Offset"}
        };
    };

    //
    // CHFBChannel_DP_CIFX_CIF50
    //
    public class CHFBChannel_DP_CIFX_CIF50 : CHFBChannel
    {

        /// <summary>
        /// A DP channel numbers cifX 0 to 3 as 0 to 3, CIF 0 to 3 as 4 to 7 and NetHost as 8. A
        /// board value therefore only means something together with its channel type: NetHost is 8
        /// here but 5 on the cifX-only channel types.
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
        /// Starts as CIFX0 (0) until configuration is set.
        /// </summary>
        private BoardDPCifX_t boardDPCifX;
        /// <summary>
        /// The timeout and bus start-up values are stored as given, with no range check in this
        /// class.
        /// </summary>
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
                boardDPCifX = value;
            }
        }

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
        /// Must stay the exact inverse of BoardName2EnumDictionary. All nine board values have an
        /// entry, so only a value cast from outside 0 to 8 lacks a name.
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
        /// There is no value 3: cifX 3 is 4 and NetHost is 5, so an integer 3 cast to this enum has
        /// no name in either board table below.
        /// </summary>
        public enum BoardPNCifX_t
        {
            CIFX0 = 0,
            CIFX1 = 1,
            CIFX2 = 2,
            CIFX3 = 4,
            NetHost = 5
        };

        /// <summary>
        /// Starts as CIFX0 (0) until configuration is set.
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
        /// Must stay the exact inverse of BoardName2EnumDictionary above. The names match the other
        /// cifX-only channel types, but the keys are of this channel's own enum type.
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
        /// Same numbers as BoardPNCifX_t but a distinct enum type, so a value moves between the two
        /// only by an explicit cast.
        /// </summary>
        public enum BoardEtherCATCifX_t
        {
            CIFX0 = 0,
            CIFX1 = 1,
            CIFX2 = 2,
            CIFX3 = 4,
            NetHost = 5
        };

        /// <summary>
        /// The field names differ from the property names BoardECCifX, TmoECCifX and
        /// BusStartupECCifX, which are what callers use.
        /// </summary>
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
        /// Must stay the exact inverse of BoardName2EnumDictionary above, over the five EtherCAT
        /// board values.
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
        /// Same numbers as the other cifX-only board types, including the gap at 3, but a separate
        /// enum type.
        /// </summary>
        public enum BoardCCLINKCifX_t
        {
            CIFX0 = 0,
            CIFX1 = 1,
            CIFX2 = 2,
            CIFX3 = 4,
            NetHost = 5
        };

        /// <summary>
        /// Read and written only through BoardCCCifX, TmoCCCifX and BusStartupCCCifX.
        /// </summary>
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
        /// Must stay the exact inverse of BoardName2EnumDictionary above, over the five CC-Link
        /// board values.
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
        /// Same numbers as the other cifX-only board types, including the gap at 3, but a separate
        /// enum type.
        /// </summary>
        public enum BoardDEVICENETCifX_t
        {
            CIFX0 = 0,
            CIFX1 = 1,
            CIFX2 = 2,
            CIFX3 = 4,
            NetHost = 5
        };

        /// <summary>
        /// Read and written only through BoardDNCifX, TmoDNCifX and BusStartupDNCifX.
        /// </summary>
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
        /// Must stay the exact inverse of BoardName2EnumDictionary above, over the five DeviceNet
        /// board values.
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

    //
    // CHFBChannel_FMS_CIF_50
    //
    public class CHFBChannel_FMS_CIF_50 : CHFBChannel
    {

        /// <summary>
        /// Board identifiers for an FMS channel: CIF 50 boards only, CIF 0 to 3 taking 0 to 3.
        /// </summary>
        public enum BoardFMSCif_t
        {
            CIF0 = 0,
            CIF1 = 1,
            CIF2 = 2,
            CIF3 = 3
        };

        /// <summary>
        /// Starts as CIF0 (0) until configuration is set; unlike the DP channel's CIF0 (4), the
        /// value here is 0.
        /// </summary>
        private BoardFMSCif_t boardFMSCif;
        private int tmoFMSCif;
        /// <summary>
        /// The only statistic of its own on this channel type; the base class statistics apply here
        /// too.
        /// </summary>
        private int msgIndicationCount;

        //
        // Constructor
        //
        public CHFBChannel_FMS_CIF_50(CHFBDrv drvObject, int channelHandle)
            : base(drvObject, channelHandle)
        {
        }

        //
        // Properties
        //
        [CategoryAttribute("Configuration")]
        public BoardFMSCif_t BoardFMSCif
        {
            get
            {
                return boardFMSCif;
            }
            set
            {
                boardFMSCif = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public int TmoFMSCif
        {
            get
            {
                return tmoFMSCif;
            }
            set
            {
                tmoFMSCif = value;
            }
        }

        /// <summary>
        /// FMS devices also send unasked; their messages are counted here.
        /// </summary>
        [CategoryAttribute("Statistics")]
        [Resetable]
        public int MsgIndicationCount
        {
            get
            {
                return msgIndicationCount;
            }
            set
            {
                msgIndicationCount = value;
            }
        }

        //
        // Class properties
        //
        public static readonly Dictionary<string, BoardFMSCif_t> BoardName2EnumDictionary = new Dictionary<string, BoardFMSCif_t>()
        {
            {"CIF 0",    BoardFMSCif_t.CIF0},
            {"CIF 1",    BoardFMSCif_t.CIF1},
            {"CIF 2",    BoardFMSCif_t.CIF2},
            {"CIF 3",    BoardFMSCif_t.CIF3}
        };

        /// <summary>
        /// Must stay the exact inverse of BoardName2EnumDictionary above, over the four CIF board
        /// values.
        /// </summary>
        public static readonly Dictionary<BoardFMSCif_t, string> BoardEnum2NameDictionary = new Dictionary<BoardFMSCif_t, string>()
        {
            {BoardFMSCif_t.CIF0,    "CIF 0"},
            {BoardFMSCif_t.CIF1,    "CIF 1"},
            {BoardFMSCif_t.CIF2,    "CIF 2"},
            {BoardFMSCif_t.CIF3,    "CIF 3"}
        };
    };

    //
    // CHFBChannel_FDL_CIFX
    //
    public class CHFBChannel_FDL_CIFX : CHFBChannel
    {

        /// <summary>
        /// Board identifiers for an FDL channel, with the same names and numbers as the other
        /// cifX-only board types: CIFX3 is 4 and NetHost is 5.
        /// </summary>
        public enum BoardFDLCifX_t
        {
            CIFX0 = 0,
            CIFX1 = 1,
            CIFX2 = 2,
            CIFX3 = 4,
            NetHost = 5
        };

        /// <summary>
        /// Starts as CIFX0 (0) until configuration is set.
        /// </summary>
        private BoardFDLCifX_t boardFDLCifX;
        private int tmoFDLCifX;

        //
        // Constructor
        //
        public CHFBChannel_FDL_CIFX(CHFBDrv drvObject, int channelHandle)
            : base(drvObject, channelHandle)
        {
        }

        //
        // Properties
        //
        [CategoryAttribute("Configuration")]
        public BoardFDLCifX_t BoardFDLCifX
        {
            get
            {
                return boardFDLCifX;
            }
            set
            {
                boardFDLCifX = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public int TmoFDLCifX
        {
            get
            {
                return tmoFDLCifX;
            }
            set
            {
                tmoFDLCifX = value;
            }
        }

        //
        // Class properties
        //
        public static readonly Dictionary<string, BoardFDLCifX_t> BoardName2EnumDictionary = new Dictionary<string, BoardFDLCifX_t>()
        {
            {"cifX 0",   BoardFDLCifX_t.CIFX0},
            {"cifX 1",   BoardFDLCifX_t.CIFX1},
            {"cifX 2",   BoardFDLCifX_t.CIFX2},
            {"cifX 3",   BoardFDLCifX_t.CIFX3},
            {"NetHost",  BoardFDLCifX_t.NetHost}
        };

        /// <summary>
        /// Must stay the exact inverse of BoardName2EnumDictionary above, over the five FDL board
        /// values.
        /// </summary>
        public static readonly Dictionary<BoardFDLCifX_t, string> BoardEnum2NameDictionary = new Dictionary<BoardFDLCifX_t, string>()
        {
            {BoardFDLCifX_t.CIFX0,   "cifX 0"},
            {BoardFDLCifX_t.CIFX1,   "cifX 1"},
            {BoardFDLCifX_t.CIFX2,   "cifX 2"},
            {BoardFDLCifX_t.CIFX3,   "cifX 3"},
            {BoardFDLCifX_t.NetHost, "NetHost"}
        };
    };
}

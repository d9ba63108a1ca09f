using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace IxroTra
{
    //
    // CHFBDevice
    //
    /// <summary>
    /// A device of a channel and the base of the communication-way specific devices below. The
    /// handle given to the constructor is the one every property read and write sends to the
    /// driver. The device keeps its own data block list in step with the driver, the same way
    /// CHFBChannel keeps its device list.
    /// </summary>
    public class CHFBDevice : CHFBObjectBase
    {
        private CHFBChannel channel;
        private List<CHFBDataBlock> dataBlockList;
        private object tag;

        /* DEVICE - Configuration */
        private string description;
        private short enabledNum;
        private short backupEnabledNum;
        private string primaryReplyTimeout;
        private int primaryRetries;
        private string primaryDelay;
        private string backupReplyTimeout;
        private int backupRetries;
        private string backupDelay;
        private object[] symbolList;

        /* DEVICE - OnlineState */
        private int connStateClass;
        private int connStateNum;
        private string connStateText;
        private bool dataBlockSumAlm;
        private string deviceInUseStr;
        private int switchedDueToCommError;

        /* DEVICE - Statistic */
        private int msgTransmitCount;
        private int msgReceiveCount;
        private int msgTimeoutCount;
        private int msgRetryCount;
        private int msgErrorCount;
        private int pollOverrunCount;
        private int dataBlockCount;
        private int dataBlockLength;
        private int reqBytesCurr;
        private int fragmentCount;
        private int telesPerSecond;
        private int bytesPerSecond;
        private int pendingWritesCurr;
        private int pendingWritesMax;

        //
        // Constructor
        //
        /// <summary>
        /// The handle is kept, so every property read and write goes to this device in the
        /// driver. The data block list starts empty until GetDataBlockList runs.
        /// </summary>
        public CHFBDevice(CHFBChannel channel, int deviceHandle)
        {
            this.channel = channel;
            this.handle = deviceHandle;
            this.dataBlockList = new List<CHFBDataBlock>();
        }

        //
        // Properties
        //
        public CHFBChannel Channel
        {
            get
            {
                return channel;
            }
            set
            {
                channel = value;
            }
        }

        public List<CHFBDataBlock> DataBlockList
        {
            get
            {
                return dataBlockList;
            }
            set
            {
                dataBlockList = value;
            }
        }

        /// <summary>
        /// Holds the device's configuration form; the device itself never reads it.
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
        /// 1 means enabled and 0 disabled, for the primary and for the backup station.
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
        public short BackupEnabledNum
        {
            get
            {
                return backupEnabledNum;
            }
            set
            {
                backupEnabledNum = value;
            }
        }

        /// <summary>
        /// The timeouts and delays are kept as the driver's text, as the forms show and enter
        /// them.
        /// </summary>
        [CategoryAttribute("Configuration")]
        public string PrimaryReplyTimeout
        {
            get
            {
                return primaryReplyTimeout;
            }
            set
            {
                primaryReplyTimeout = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public int PrimaryRetries
        {
            get
            {
                return primaryRetries;
            }
            set
            {
                primaryRetries = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public string PrimaryDelay
        {
            get
            {
                return primaryDelay;
            }
            set
            {
                primaryDelay = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public string BackupReplyTimeout
        {
            get
            {
                return backupReplyTimeout;
            }
            set
            {
                backupReplyTimeout = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public int BackupRetries
        {
            get
            {
                return backupRetries;
            }
            set
            {
                backupRetries = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public string BackupDelay
        {
            get
            {
                return backupDelay;
            }
            set
            {
                backupDelay = value;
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
            set { if (value != null) symbolList = value; }
        }

        /// <summary>
        /// The communication-way specific devices have a backup station; the plain device of the
        /// other communication ways has none.
        /// </summary>
        public bool HasBackupParams
        {
            get
            {
                return (this.GetType() != typeof(CHFBDevice));
            }
        }

        /* DEVICE - OnlineState */
        /// <summary>
        /// The connection state is read with the online state and with the statistics.
        /// </summary>
        [CategoryAttribute("Statistics;OnlineState")]
        public int ConnStateClass { get => connStateClass; set => connStateClass = value; }

        [CategoryAttribute("Statistics;OnlineState")]
        public int ConnStateNum { get => connStateNum; set => connStateNum = value; }

        [CategoryAttribute("Statistics;OnlineState")]
        public string ConnStateText { get => connStateText; set => connStateText = value; }

        /// <summary>
        /// Set while any data block of the device is in alarm.
        /// </summary>
        [CategoryAttribute("OnlineState")]
        public bool DataBlockSumAlm { get => dataBlockSumAlm; set => dataBlockSumAlm = value; }

        /// <summary>
        /// Which station is in use, the primary or the backup.
        /// </summary>
        [CategoryAttribute("Statistics")]
        public string DeviceInUseStr { get => deviceInUseStr; set => deviceInUseStr = value; }

        /// <summary>
        /// 1 when the driver switched to the other station because of a communication error.
        /// </summary>
        [CategoryAttribute("Statistics")]
        public int SwitchedDueToCommError { get => switchedDueToCommError; set => switchedDueToCommError = value; }

        /* DEVICE - Statistic */
        [CategoryAttribute("Statistics")]
        [Resetable]
        public int MsgTransmitCount { get => msgTransmitCount; set => msgTransmitCount = value; }

        [CategoryAttribute("Statistics")]
        [Resetable]
        public int MsgReceiveCount { get => msgReceiveCount; set => msgReceiveCount = value; }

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

        [CategoryAttribute("Statistics")]
        public int DataBlockCount { get => dataBlockCount; set => dataBlockCount = value; }

        [CategoryAttribute("Statistics")]
        public int DataBlockLength { get => dataBlockLength; set => dataBlockLength = value; }

        [CategoryAttribute("Statistics")]
        public int ReqBytesCurr { get => reqBytesCurr; set => reqBytesCurr = value; }

        [CategoryAttribute("Statistics")]
        public int FragmentCount { get => fragmentCount; set => fragmentCount = value; }

        [CategoryAttribute("Statistics")]
        [Resetable]
        public int TelesPerSecond { get => telesPerSecond; set => telesPerSecond = value; }

        [CategoryAttribute("Statistics")]
        [Resetable]
        public int BytesPerSecond { get => bytesPerSecond; set => bytesPerSecond = value; }

        [CategoryAttribute("Statistics")]
        public int PendingWritesCurr { get => pendingWritesCurr; set => pendingWritesCurr = value; }

        [CategoryAttribute("Statistics")]
        [Resetable]
        public int PendingWritesMax { get => pendingWritesMax; set => pendingWritesMax = value; }

        //
        // Methods
        //
        /// <summary>
        /// Rebuilds DataBlockList from the driver in the driver's own order, the way
        /// CHFBChannel.GetDeviceList rebuilds the device list. Every data block is a
        /// CHFBDataBlockPhys. A block already in the list (matched by name) hands its event
        /// subscribers and Tag on to the new instance. Each block is entered in the driver's name
        /// and id dictionaries; an entry already present is left as it is.
        /// </summary>
        public bool GetDataBlockList()
        {
            bool rc = true;

            object[] objectNamelist = null;
            object[] objectHandlelist = null;
            object objectListlen = null;

            if (solneniaOLEWrapper.GetDatablocks(handle, ref objectHandlelist, ref objectNamelist, ref objectListlen) == 0)
            {
                int i;

                List<CHFBDataBlock> newList = new List<CHFBDataBlock>();

                for (i = 0; i < (int)objectListlen; i++)
                {
                    CHFBDataBlock newDataBlock = new CHFBDataBlockPhys(this, (int)objectHandlelist[i]);

                    newDataBlock.GetPropertyValue<uint>(() => newDataBlock.DrvObjectID);
                    newDataBlock.Name = objectNamelist[i].ToString();

                    channel.DrvObject.AddObjectToNameDictionary(newDataBlock.Name, CHFBDrv.ObjectTypes_t.datablock, CHFBDrv.ObjectTypes_t.device, this.Name);
                    channel.DrvObject.AddObjectToIdDictionary(newDataBlock.DrvObjectID, CHFBDrv.ObjectTypes_t.datablock);

                    CHFBDataBlock oldDataBlock = dataBlockList.Find(x => (x.Name == newDataBlock.Name));
                    if (oldDataBlock != null)
                    {
                        oldDataBlock.CopyEventSubscribers(newDataBlock);
                        newDataBlock.Tag = oldDataBlock.Tag;
                    }

                    newDataBlock.GetPropertyValues("Configuration");

                    newList.Add(newDataBlock);
                }

                dataBlockList = newList;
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
        /// The driver adds the data block at the end of the device. Only above or below then moves
        /// it next to targetPosHandle. The data block list is rebuilt before listeners hear of the
        /// new block, as in CHFBDrv.AddChannel.
        /// </summary>
        public bool AddDataBlock(Add_Positions insertPos, int targetPosHandle)
        {
            object[] clearError = null;
            object[] fieldNames = new object[0];
            object[] fieldValues = new object[0];
            object newDataBlockHandle = null;

            if (solneniaOLEWrapper.AddDatablock(handle, fieldNames, fieldValues, ref clearError, ref newDataBlockHandle) != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                return (false);
            }
            else
            {
                // Any nonzero entry fails the whole call, even though the driver call returned 0.
                if (clearError != null)
                {
                    foreach (object ce in clearError)
                    {
                        if (ce != null)
                        {
                            if ((int)ce != 0)
                            {
                                lastHResult = -1;
                                lastErrorString = "HFBOLEWrapper.AddDatablock() failed. ErrorCode (hex) = 0x" + Convert.ToString((int)ce, 16);
                                return (false);
                            }
                        }
                    }
                }

                if (insertPos == Add_Positions.above)
                {
                    if (!MoveDataBlock((int)newDataBlockHandle, true, targetPosHandle))
                        return (false);
                }
                else if (insertPos == Add_Positions.below)
                {
                    if (!MoveDataBlock((int)newDataBlockHandle, false, targetPosHandle))
                        return (false);
                }

                GetDataBlockList();
                var objectList = dataBlockList.ToList<CHFBObjectBase>();
                SendObjectListChangeEvent(objectList, (int)newDataBlockHandle);

                return (true);
            }
        }

        /// <summary>
        /// Like CHFBChannel.RemoveDevice: the block leaves both dictionaries, and the event is
        /// raised, only after the driver has removed it. DataBlockList itself is not changed here.
        /// </summary>
        public bool RemoveDataBlock(CHFBDataBlock dataBlock)
        {
            bool rc = true;

            if (solneniaOLEWrapper.RemoveDatablock(handle, dataBlock.Handle) != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }
            else
            {
                channel.DrvObject.ObjectNameDictionary.Remove(dataBlock.Name);
                channel.DrvObject.RemoveObjectFromIdDictionary(dataBlock.DrvObjectID, CHFBDrv.ObjectTypes_t.datablock);

                OnObjectListChanged(ObjectListChangedEventArgs.Action.Remove, dataBlock.DrvObjectID, 0, 0);
            }

            return (rc);
        }

        /// <summary>
        /// The driver places the copy after the source. The list is rebuilt before the event, so
        /// the event carries the copy's neighbours.
        /// </summary>
        public bool DuplicateDataBlock(CHFBDataBlock srcDataBlock)
        {
            int newDataBlockHandle = 0;
            if (solneniaOLEWrapper.DuplicateDataBlock(handle, srcDataBlock.Handle, ref newDataBlockHandle) != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                return (false);
            }

            GetDataBlockList();
            var objectList = dataBlockList.ToList<CHFBObjectBase>();
            SendObjectListChangeEvent(objectList, newDataBlockHandle);

            return true;
        }

        /// <summary>
        /// On success the list is rebuilt in the new order and a Resort event carrying zero ids
        /// goes out. A list the driver refuses changes nothing here.
        /// </summary>
        public bool SortDataBlocks(String[] dataBlockNames)
        {
            bool rc = true;

            if (solneniaOLEWrapper.SortDatablocks(handle, dataBlockNames) == 0)
            {
                GetDataBlockList();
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
        /// Only the driver's order changes here, as in CHFBDrv.MoveChannel. DataBlockList keeps
        /// its old order until GetDataBlockList runs again, and no event is raised.
        /// </summary>
        public bool MoveDataBlock(Int32 moveHandle, bool insertBefore, Int32 targetHandle)
        {
            bool rc = true;

            if (solneniaOLEWrapper.MoveDatablock(handle, moveHandle, insertBefore, targetHandle) != 0)
            {
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                rc = false;
            }

            return (rc);
        }

        /// <summary>
        /// Like CHFBDrv.GetDeviceByHandle: always returns true, and dataBlockObject stays null
        /// when no block of this device has the handle.
        /// </summary>
        public bool GetDataBlockByHandle(uint dataBlockHandle, ref CHFBDataBlock dataBlockObject)
        {
            bool rc = true;

            dataBlockObject = dataBlockList.Find(x => (x.Handle == dataBlockHandle));

            return (rc);
        }
    };

    //
    // CHFBDevice_FDL_CIFX
    //
    public class CHFBDevice_FDL_CIFX : CHFBDevice
    {
        private string primaryStation;
        private string backupStation;
        private bool boolReserve;
        private byte primarySrcSAP;
        private byte primaryDestSAP;

        //
        // Constructor
        //
        public CHFBDevice_FDL_CIFX(CHFBChannel channel, int deviceHandle)
            : base(channel, deviceHandle)
        {
        }

        //
        // Properties
        //
        /// <summary>
        /// The bus addresses of the primary and the backup station.
        /// </summary>
        [CategoryAttribute("Configuration")]
        public string PrimaryStation
        {
            get
            {
                return primaryStation;
            }
            set
            {
                primaryStation = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public string BackupStation
        {
            get
            {
                return backupStation;
            }
            set
            {
                backupStation = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public bool BoolReserve
        {
            get
            {
                return boolReserve;
            }
            set
            {
                boolReserve = value;
            }
        }

        /// <summary>
        /// Service access points of the primary station: source and destination.
        /// </summary>
        [CategoryAttribute("Configuration")]
        public byte PrimarySrcSAP
        {
            get
            {
                return primarySrcSAP;
            }
            set
            {
                primarySrcSAP = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public byte PrimaryDestSAP
        {
            get
            {
                return primaryDestSAP;
            }
            set
            {
                primaryDestSAP = value;
            }
        }
    };

    //
    // CHFBDevice_FMS_CIF50
    //
    public class CHFBDevice_FMS_CIF50 : CHFBDevice
    {
        private string primaryStation;
        private string backupStation;
        private short profibusFDL;

        //
        // Constructor
        //
        public CHFBDevice_FMS_CIF50(CHFBChannel channel, int deviceHandle)
            : base(channel, deviceHandle)
        {
        }

        //
        // Properties
        //
        [CategoryAttribute("Configuration")]
        public string PrimaryStation
        {
            get
            {
                return primaryStation;
            }
            set
            {
                primaryStation = value;
            }
        }

        [CategoryAttribute("Configuration")]
        public string BackupStation
        {
            get
            {
                return backupStation;
            }
            set
            {
                backupStation = value;
            }
        }

        /// <summary>
        /// 1 when the device is reached through plain PROFIBUS FDL, 0 otherwise.
        /// </summary>
        [CategoryAttribute("Configuration")]
        public short ProfibusFDL
        {
            get
            {
                return profibusFDL;
            }
            set
            {
                profibusFDL = value;
            }
        }
    };

    //
    // CHFBDevice_DP_CIFX_CIF50
    //
    public class CHFBDevice_DP_CIFX_CIF50 : CHFBDevice
    {
        private string primaryStation;

        //
        // Constructor
        //
        public CHFBDevice_DP_CIFX_CIF50(CHFBChannel channel, int deviceHandle)
            : base(channel, deviceHandle)
        {
        }

        //
        // Properties
        //
        [CategoryAttribute("Configuration")]
        public string PrimaryStation
        {
            get
            {
                return primaryStation;
            }
            set
            {
                primaryStation = value;
            }
        }
    };

    //
    // CHFBDevice_PROFINET_CIFX
    //
    public class CHFBDevice_PROFINET_CIFX : CHFBDevice
    {
        private string primaryStation;

        //
        // Constructor
        //
        public CHFBDevice_PROFINET_CIFX(CHFBChannel channel, int deviceHandle)
            : base(channel, deviceHandle)
        {
        }

        //
        // Properties
        //
        [CategoryAttribute("Configuration")]
        public string PrimaryStation
        {
            get
            {
                return primaryStation;
            }
            set
            {
                primaryStation = value;
            }
        }
    };

    //
    // CHFBDevice_EtherCAT_CIFX
    //
    public class CHFBDevice_EtherCAT_CIFX : CHFBDevice
    {
        private string primaryStation;

        //
        // Constructor
        //
        public CHFBDevice_EtherCAT_CIFX(CHFBChannel channel, int deviceHandle)
            : base(channel, deviceHandle)
        {
        }

        //
        // Properties
        //
        [CategoryAttribute("Configuration")]
        public string PrimaryStation
        {
            get
            {
                return primaryStation;
            }
            set
            {
                primaryStation = value;
            }
        }
    };

    //
    // CHFBDevice_CCLINK_CIFX
    //
    public class CHFBDevice_CCLINK_CIFX : CHFBDevice
    {
        private string primaryStation;

        //
        // Constructor
        //
        public CHFBDevice_CCLINK_CIFX(CHFBChannel channel, int deviceHandle)
            : base(channel, deviceHandle)
        {
        }

        //
        // Properties
        //
        [CategoryAttribute("Configuration")]
        public string PrimaryStation
        {
            get
            {
                return primaryStation;
            }
            set
            {
                primaryStation = value;
            }
        }
    };

    //
    // CHFBDevice_DEVICENET_CIFX
    //
    public class CHFBDevice_DEVICENET_CIFX : CHFBDevice
    {
        private string primaryStation;

        //
        // Constructor
        //
        public CHFBDevice_DEVICENET_CIFX(CHFBChannel channel, int deviceHandle)
            : base(channel, deviceHandle)
        {
        }

        //
        // Properties
        //
        [CategoryAttribute("Configuration")]
        public string PrimaryStation
        {
            get
            {
                return primaryStation;
            }
            set
            {
                primaryStation = value;
            }
        }
    };
}

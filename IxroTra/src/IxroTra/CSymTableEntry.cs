/*
 * Holds one symbol-table row that ties a symbol name to a physical address on a device, with
 * memory area, byte and bit position, data type and array size, and reports edits to bound views
 * through INotifyPropertyChanged. The constructors build either a placeholder row (DummyEntry
 * true) with default limits or a named row with an address, and a copy constructor copies field
 * values without raising events. Setters keep paired values in step: MemAreaNum with MemAreaStr
 * through the memory-area dictionary, DataTypeNum with DataTypeString through the single and array
 * type dictionaries, and DataTypeEx formats or parses the displayed type text. Every event goes
 * through OnPropertyChanged, which also clears DummyEntry, so the order of setter calls in the
 * constructors matters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace IxroTra
{
    public class CSymTableEntry : INotifyPropertyChanged
    {
        /// <summary>
        /// While true, OnPropertyChanged raises no event, and the PhysAddress setter skips
        /// OnPropertyChanged altogether.
        /// </summary>
        private bool suppressCallOfPropertyChanged = false;
        private bool isValid;
        /// <summary>
        /// Supplied by the constructor; validityIcon always points at one of these two, as chosen
        /// by the IsValid setter. The copy constructor copies none of the three, so a copy's
        /// ValidityIcon is null.
        /// </summary>
        private Image iconValid;
        private Image iconInvalid;
        private Image validityIcon;
        private CHFBDrv.dataTypeNum_t dataTypeNum;
        private string dataTypeString;
        private uint eguType;
        private uint deviceHandle;
        private CHFBDevice deviceObject = null;
        private string deviceName = null;
        private CHFBChannel.CommWayFlags_t commWayFlag;
        private uint dataBlockHandle;
        private CHFBDataBlock dataBlockObject;
        private string symbolName;
        private string physAddress;
        private uint memAreaNum;
        private string memAreaStr;
        private uint byteIndex;
        private uint arraySize;
        private uint stringLen;
        private uint obNo;
        /// <summary>
        /// These three public fields are also exposed as properties; writing bitNo directly
        /// bypasses the BitNo notification.
        /// </summary>
        public uint byteIndexMax;
        public uint bitNo;
        public uint bitNoMax;
        /// <summary>
        /// Holds "S" or "A", written only by the DataTypeString setter and read by
        /// DataTypeElementary.
        /// </summary>
        public string SingleOrArray { get; set; }
        /// <summary>
        /// True after the base constructor; cleared by the name/address constructor and by every
        /// OnPropertyChanged call.
        /// </summary>
        public bool DummyEntry { get; set; }
        public uint SigCondId { get; set; }
        public Int32 EguMin { get; set; }
        public Int32 EguMax { get; set; }
        public uint HwoId { get; set; }
        public uint DbHandle { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only a device argument is stored as DeviceObject; a driver or channel argument is used
        /// just for the FMS check below.
        /// </summary>
        public CSymTableEntry(CHFBObjectBase driverOrChannelOrDevice,
                              Image iconValid, Image iconInvalid)
        {
            CHFBDevice device = driverOrChannelOrDevice as CHFBDevice;
            CHFBChannel channel = driverOrChannelOrDevice as CHFBChannel;

            if( device != null )
            {
                DeviceObject = device;
            }

            // A device is checked through its own channel, a channel directly; for FMS_CIF_50 the
            // memory-area text is set through MemAreaStr so its setter can also look up
            // memAreaNum.
            if ((device != null && device.Channel.CommWay == CHFBChannel.CommWay_t.FMS_CIF_50) ||
                (channel != null && channel.CommWay == CHFBChannel.CommWay_t.FMS_CIF_50 ) )
            {
				this.MemAreaStr = "FMS Object";
            }

            // Default limits allow byte index 0 to 65535 and bit number 0 to 31.
            this.ArraySize = 1;
            this.byteIndexMax = 65535;
            this.bitNoMax = 31;

            // Set after the property setters above, because DeviceObject, MemAreaStr and ArraySize
            // all reach OnPropertyChanged, which clears DummyEntry.
            DummyEntry = true;
            this.iconValid = iconValid;
            this.iconInvalid = iconInvalid;
            // Must follow storing the icons, otherwise validityIcon would be taken from a
            // still-null field.
            IsValid = false;
        }
        /// <summary>
        /// SymbolName goes through its setter, while physAddress is written to the field, so
        /// PhysAddress raises no event here.
        /// </summary>
        public CSymTableEntry(CHFBObjectBase driverOrChannelOrDevice,
                              Image iconValid, Image iconInvalid,
                              string _symbolname, string _physAddress) : 
                                this(driverOrChannelOrDevice, iconValid, iconInvalid)
        {
            this.SymbolName = _symbolname;
            this.physAddress = _physAddress;
            DummyEntry = false;
        }

        /// <summary>
        /// Field-by-field copy: no setters run, so no events fire and DummyEntry keeps its default
        /// false; device and data-block objects are shared with the source.
        /// </summary>
        public CSymTableEntry(CSymTableEntry src)
        {
            this.SingleOrArray = src.SingleOrArray;
            this.isValid = src.isValid;

            this.dataTypeNum = src.dataTypeNum;
            this.dataTypeString = src.dataTypeString;
            this.eguType = src.eguType;

            this.deviceHandle = src.deviceHandle;
            this.deviceObject = src.deviceObject;
            this.deviceName = src.deviceName;
            this.commWayFlag = src.commWayFlag;
            this.dataBlockHandle = src.dataBlockHandle;
            this.dataBlockObject = src.dataBlockObject;

            this.symbolName = src.symbolName;
            this.physAddress = src.physAddress;
            this.memAreaNum = src.memAreaNum;
            this.memAreaStr = src.memAreaStr;
            this.byteIndex = src.byteIndex;
            this.arraySize = src.arraySize;
            this.stringLen = src.stringLen;
            this.obNo = src.obNo;
            this.byteIndexMax = src.byteIndexMax;
            this.bitNo = src.bitNo;
            this.bitNoMax = src.bitNoMax;
            this.SigCondId = src.SigCondId;
            this.EguMin = src.EguMin;
            this.EguMax = src.EguMax;
            this.HwoId = src.HwoId;
            this.DbHandle = src.DbHandle;
        }
        public string SymbolName
        {
            get { return symbolName; }
            set
            {
                symbolName = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Raises no PropertyChanged; it only switches validityIcon between the two stored images.
        /// </summary>
        public bool IsValid
        {
            get { return isValid; }
            set
            {
                isValid = value;
                if ( !IsValid)
                {
                    validityIcon = iconInvalid;
                } else
                {
                    validityIcon = iconValid;
                }
            }
        }
        public Image ValidityIcon
        {
            get
            {
                if (validityIcon != null)
                    return validityIcon;
                else
                    return null;
            }
        }
        public bool SuppressCallOfPropertyChanged
        {
            set
            {
                suppressCallOfPropertyChanged = value;
            }
        }
        public uint EguType
        {
            get { return eguType; }
            set { eguType = value; }
        }
        public uint DeviceHandle
        {
            set
            {
                deviceHandle = value;
            }
        }
        /// <summary>
        /// Only a different object reference raises the event; assigning the same device again is
        /// silent.
        /// </summary>
        public CHFBDevice DeviceObject
        {
            get
            {
                return deviceObject;
            }
            set
            {
                if( !ReferenceEquals(deviceObject, value))
                {
                    this.deviceObject = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Derived from deviceObject each time, giving an empty string when there is no device; the
        /// setter discards its value.
        /// </summary>
        public string DeviceName
        {
            get
            {
                return deviceObject != null ? deviceObject.Name : String.Empty;
            }
            set
            {
                ;
            }
        }
        public CHFBChannel.CommWayFlags_t CommWayFlag
        {
            get
            {
                return commWayFlag;
            }
            set
            {
                commWayFlag = value;
            }
        }
        public uint DataBlockHandle
        {
            set
            {
                dataBlockHandle = value;
            }
        }
        public CHFBDataBlock DataBlockObject
        {
            get
            {
                return dataBlockObject;
            }
            set { dataBlockObject = value; }
        }
        /// <summary>
        /// The only setter that checks the suppress flag itself.
        /// </summary>
        public string PhysAddress
        {
            get { return physAddress; }
            set
            {
                physAddress = value;
                if( !suppressCallOfPropertyChanged)
                {
                    OnPropertyChanged();
                }
            }
        }
        public uint MemAreaNum
        {
            get { return memAreaNum; }
            // Builds a key from the area number paired with NOT_YET_SPECIFIED and reverse-looks-up
            // its name into memAreaStr; no event is raised for either value.
            set
            {
                memAreaNum = value;

                CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType key =
                    new CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType(
                        (CHFBDataBlockPhys.MemArea_t)memAreaNum,
                        CHFBChannel.CommWayFlags_t.NOT_YET_SPECIFIED);
                CHFBDataBlockPhys.MemArea_Name2EnumDictionary.TryGetKey(key, out memAreaStr);
            }
        }
        /// <summary>
        /// Assigning the current text does nothing. A new name found in the dictionary updates
        /// memAreaNum, and only when the area number changes is an event raised, named
        /// "MemAreaStr"; an unknown name changes the text alone.
        /// </summary>
        public string MemAreaStr
        {
            get { return memAreaStr; }
            set
            {
                if( memAreaStr != value)
                {
                    memAreaStr = value;

                    CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType key =
                        new CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType(
                            (CHFBDataBlockPhys.MemArea_t)memAreaNum,
                            CHFBChannel.CommWayFlags_t.NOT_YET_SPECIFIED);
                    CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType keyRes;
                    CHFBDataBlockPhys.MemArea_Name2EnumDictionary.TryGetValue(memAreaStr, out keyRes);
                    if (keyRes != null)
                    {
                        if ( memAreaNum != (uint)keyRes.memArea)
                        {
                            memAreaNum = (uint)keyRes.memArea;
                            OnPropertyChanged();
                        }
                    }
                }
            }
        }
        public uint ArraySize
        {
            get { return arraySize; }
            set
            {
                arraySize = value;
                OnPropertyChanged();
            }
        }
        public uint StringLen
        {
            get { return stringLen; }
            set
            {
                stringLen = value;
                OnPropertyChanged();
            }
        }
        public uint ObNo
        {
            get { return obNo; }
            set
            {
                obNo = value;
                OnPropertyChanged();
            }
        }
        public uint ByteIndex
        {
            get { return byteIndex; }
            set
            {
                byteIndex = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The limits ByteIndexMax and BitNoMax are stored without notification.
        /// </summary>
        public uint ByteIndexMax
        {
            get { return byteIndexMax; }
            set { byteIndexMax = value; }
        }
        public uint BitNo
        {
            get { return bitNo; }
            set
            {
                bitNo = value;
                OnPropertyChanged();
            }
        }
        public uint BitNoMax
        {
            get { return bitNoMax; }
            set { bitNoMax = value; }
        }

        /// <summary>
        /// The single-type flag decides which dictionary supplies the name; the name is written to
        /// the field, so SingleOrArray is not updated here. The event is raised as "DataTypeNum".
        /// </summary>
        public CHFBDrv.dataTypeNum_t DataTypeNum
        {
            get { return dataTypeNum; }
            set
            {
                dataTypeNum = value;
                string typeTxt = "";

                if ((dataTypeNum & CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM) == CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM)
                {
                    CHFBDrv.SingleDataType_Name2NumDictionary.TryGetKey(dataTypeNum, out typeTxt);
                } else
                {
                    CHFBDrv.ArrayDataType_Name2NumDictionary.TryGetKey(dataTypeNum, out typeTxt);
                }
                dataTypeString = typeTxt;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raises no event and throws on null through StartsWith. A non-array name sets
        /// SingleOrArray to "S" but leaves dataTypeNum alone.
        /// </summary>
        public string DataTypeString
        {
            get { return dataTypeString; }
            set
            {
                dataTypeString = value;

                if( dataTypeString.StartsWith("Array"))
                {
                    // For example "Array[0..9] of X" splits into "Array", "0..9" and " of X"; the
                    // rebuilt template "Array[0..{0}] of X" is looked up to get the number.
                    // "Array[] of X" has an empty middle part and takes the generic array number.
                    // Any part count other than 3 leaves dataTypeNum and SingleOrArray unchanged.
                    string[] arrPart = dataTypeString.Split(new char[] { '[', ']' });
                    if(arrPart.Count() == 3)
                    {
                        if ( arrPart[1].Length == 0)
                        {
                            dataTypeNum = CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM;
                            SingleOrArray = "A";
                        }
                        else
                        {
                            string tmp = arrPart[0] + "[0..{0}]" + arrPart[2];
                            CHFBDrv.ArrayDataType_Name2NumDictionary.TryGetValue(tmp, out dataTypeNum);
                            SingleOrArray = "A";
                        }
                    }
                } else
                {
                    SingleOrArray = "S";
                }
            }
        }

        /// <summary>
        /// The getter treats the stored name as a format string: an exact DATA_TYPE_SINGLE_OF_NUM
        /// value inserts StringLen, and any value with the array flag inserts ArraySize - 1 as the
        /// upper bound.
        /// </summary>
        public string DataTypeEx
        {
            get
            {
                string typeTxt = "";

                switch (dataTypeNum)
                {
                    case CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM:
                        typeTxt = string.Format(DataTypeString, StringLen);
                        break;
                    default:
                        typeTxt = DataTypeString;
                        break;
                }
                if ( typeTxt != null  &&  ((dataTypeNum & CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM) == CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM) )
                {
                    // With ArraySize 10 and the template "Array[0..{0}] of X" this returns
                    // "Array[0..9] of X"; ArraySize 0 wraps to 4294967295 under unchecked uint
                    // arithmetic.
                    return String.Format(typeTxt, (ArraySize - 1));
                } else
                {
                    return typeTxt;
                }
            }
            set
            {
                // Null or empty text is ignored, keeping the current type.
                if (!String.IsNullOrEmpty(value))
                {
                    // The single-type lookup below runs second. Only a name it finds replaces the
                    // dataTypeNum the array branch of DataTypeString set.
                    DataTypeString = value;
                    CHFBDrv.dataTypeNum_t singleTypeNum;
                    if (CHFBDrv.SingleDataType_Name2NumDictionary.TryGetValue(value, out singleTypeNum))
                        dataTypeNum = singleTypeNum;
                }
            }
        }
        /// <summary>
        /// Anything other than "S", including null before DataTypeString is first set, takes the
        /// array path. That path clears the array flag, sets the single flag and looks up that
        /// single type's name.
        /// </summary>
        public string DataTypeElementary
        {
            get
            {
                if (SingleOrArray == "S")
                {
                    return DataTypeString;
                } else
                {
                    CHFBDrv.dataTypeNum_t typeNumSingle = dataTypeNum & (~CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM);
                    string typeTxt = "";
                    typeNumSingle |= CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM;
                    CHFBDrv.SingleDataType_Name2NumDictionary.TryGetKey(typeNumSingle, out typeTxt);
                    return typeTxt;
                }
            }
        }

        /// <summary>
        /// For () =&gt; SymbolName this returns "SymbolName"; a body that is not a member access
        /// makes the cast null and the call throws NullReferenceException.
        /// </summary>
        public static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            return (propertyExpression.Body as MemberExpression).Member.Name;
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name. DummyEntry is cleared even while
        /// events are suppressed, so any notified change marks the row as real.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] String propertyName = null)
        {
            this.DummyEntry = false;
            if (!suppressCallOfPropertyChanged && PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

// Stand-in for the driver program reached as the COM object GalvaVan.VelriRo (see VelriRo.cs):
// its object tree, the property schema taken from the IxroTra classes, typed values and the
// values derived from the tree and the running state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using IxroTra;

namespace GalvaVan
{
    internal enum Kind { Driver, Channel, Device, DataBlock }

    /// <summary>One object of the driver's tree: driver, channel, device or data block.</summary>
    internal sealed class DrvObj
    {
        public Kind Kind;
        public int Handle;
        public uint Id;
        public string Name;
        public DrvObj Parent;
        public readonly List<DrvObj> Children = new List<DrvObj>();
        /// <summary>Values set through SetPropertyData (or read from a file), in the property's type.</summary>
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        /// <summary>Raw statistics counter values at the last reset.</summary>
        public readonly Dictionary<string, long> StatBase = new Dictionary<string, long>();
        /// <summary>Data block: object (DB/OB) number and start index of its address, "ObjNo.Start".</summary>
        public int? ObjNo;
        public long Start;

        public IEnumerable<DrvObj> Subtree()
        {
            yield return this;
            foreach (DrvObj c in Children)
                foreach (DrvObj d in c.Subtree())
                    yield return d;
        }
    }

    /// <summary>A property of the schema: the IxroTra property of that name and its categories.</summary>
    internal sealed class Prop
    {
        public PropertyInfo Info;
        public string[] Categories;
        public bool Resetable;
        public Type Type { get { return Info.PropertyType; } }
        public bool In(string category) { return Categories.Contains(category); }
        public bool Writable { get { return In("Configuration") || In("Options"); } }
    }

    public partial class VelriRo
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly Assembly Ix = typeof(CHFBDrv).Assembly;
        static readonly object NotDerived = new object();

        // The class that defines the properties of each object kind, picked by the channel's
        // CommWay the way CHFBDrv.GetChannelList picks the channel subclass:
        // CommWay name, channel class, device class.
        static readonly string[,] classByCommWay =
        {
            { "FMS_CIF_50",    "CHFBChannel_FMS_CIF_50",     "CHFBDevice_FMS_CIF50" },
            { "FDL_CIFX",      "CHFBChannel_FDL_CIFX",       "CHFBDevice_FDL_CIFX" },
            { "DP_CIFX_CIF50", "CHFBChannel_DP_CIFX_CIF50",  "CHFBDevice_DP_CIFX_CIF50" },
            { "PROFINET_CIFX", "CHFBChannel_PROFINET_CIFX",  "CHFBDevice_PROFINET_CIFX" },
            { "ETHERCAT_CIFX", "CHFBChannel_EtherCAT_CIFX",  "CHFBDevice_EtherCAT_CIFX" },
            { "CCLINK_CIFX",   "CHFBChannel_CCLINK_CIFX",    "CHFBDevice_CCLINK_CIFX" },
            { "DN_CIFX",       "CHFBChannel_DEVICENET_CIFX", "CHFBDevice_DEVICENET_CIFX" },
        };
        static readonly Dictionary<Type, Dictionary<string, Prop>> schemaCache = new Dictionary<Type, Dictionary<string, Prop>>();

        static Type IxType(string name) { return Ix.GetType("IxroTra." + name); }
        static Type CommWayType { get { return IxType("CHFBChannel").GetProperty("CommWay").PropertyType; } }

        static Type ClassByCommWay(long commWay, int column)
        {
            for (int i = 0; i < classByCommWay.GetLength(0); i++)
                if (Enum.IsDefined(CommWayType, classByCommWay[i, 0])
                    && Convert.ToInt64(Enum.Parse(CommWayType, classByCommWay[i, 0]), Inv) == commWay)
                    return IxType(classByCommWay[i, column]);
            return null;
        }

        Type ClassOf(DrvObj o)
        {
            switch (o.Kind)
            {
                case Kind.Driver: return typeof(CHFBDrv);
                case Kind.Channel: return ClassByCommWay(CommWayOf(o), 1) ?? IxType("CHFBChannel");
                case Kind.Device: return ClassByCommWay(CommWayOf(o.Parent), 2) ?? IxType("CHFBDevice");
                default: return IxType("CHFBDataBlockPhys") ?? IxType("CHFBDataBlock");
            }
        }

        static long CommWayOf(DrvObj channel)
        {
            object v;
            return channel.Values.TryGetValue("CommWay", out v) ? Convert.ToInt64(v, Inv) : 0;
        }

        /// <summary>The public properties of an IxroTra class that carry a Category, by name.</summary>
        static Dictionary<string, Prop> Schema(Type t)
        {
            lock (schemaCache)
            {
                Dictionary<string, Prop> d;
                if (schemaCache.TryGetValue(t, out d)) return d;
                d = new Dictionary<string, Prop>();
                foreach (PropertyInfo pi in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    object[] attrs = pi.GetCustomAttributes(true);
                    string[] cats = attrs.OfType<CategoryAttribute>().SelectMany(a => a.Category.Split(';')).ToArray();
                    if (cats.Length == 0 || cats.All(c => c == "Internal") || d.ContainsKey(pi.Name)) continue;
                    d.Add(pi.Name, new Prop { Info = pi, Categories = cats, Resetable = attrs.Any(a => a.GetType().Name == "Resetable") });
                }
                schemaCache.Add(t, d);
                return d;
            }
        }

        Prop PropOf(DrvObj o, string name)
        {
            Prop p;
            return Schema(ClassOf(o)).TryGetValue(name, out p) ? p : null;
        }

        /// <summary>Where a value is kept: the driver's options apart from its configuration.</summary>
        Dictionary<string, object> StoreOf(DrvObj o, Prop p)
        {
            return (o.Kind == Kind.Driver && p.In("Options")) ? options : o.Values;
        }

        static object DefaultOf(Type t)
        {
            if (t == typeof(string)) return "";
            if (t.IsArray) return Array.CreateInstance(t.GetElementType(), 0);
            if (Nullable.GetUnderlyingType(t) != null || !t.IsValueType) return null;
            object d = Activator.CreateInstance(t);
            if (t.IsEnum && !t.IsDefined(typeof(FlagsAttribute), false) && !Enum.IsDefined(t, d)) return Enum.GetValues(t).GetValue(0);
            return d;
        }

        /// <summary>Converts a value into the exact CLR type of a property; throws when it does not fit.</summary>
        static object To(object v, Type t)
        {
            if (v is VariantWrapper) v = ((VariantWrapper)v).WrappedObject;
            Type u = Nullable.GetUnderlyingType(t);
            if (u != null)
            {
                if (v == null || (v is string && ((string)v).Length == 0)) return null;
                t = u;
            }
            if (v == null)
            {
                if (t.IsValueType) throw new InvalidCastException("null for " + t.Name);
                return null;
            }
            if (t == typeof(object)) return v;
            if (t == typeof(string)) return Convert.ToString(v, Inv);
            if (t.IsEnum)
            {
                object e = v is string ? Enum.Parse(t, (string)v) : Enum.ToObject(t, Convert.ToInt64(v, Inv));
                if (!t.IsDefined(typeof(FlagsAttribute), false) && !Enum.IsDefined(t, e))
                    throw new ArgumentOutOfRangeException(t.Name, v, "not a member");
                return e;
            }
            if (t.IsArray)
            {
                if (v is string || !(v is IEnumerable)) throw new InvalidCastException("not a list");
                object[] items = ((IEnumerable)v).Cast<object>().ToArray();
                Array a = Array.CreateInstance(t.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) a.SetValue(To(items[i], t.GetElementType()), i);
                return a;
            }
            if (v is Enum) v = Convert.ToInt64(v, Inv);
            return Convert.ChangeType(v, t, Inv);
        }

        // ---- reading values ---------------------------------------------------------------

        object Get(DrvObj o, string name)
        {
            Prop p = PropOf(o, name);
            if (p == null) throw DrvErr.Fail(DrvErr.UnknownProperty, name, o.Name);
            return Get(o, p);
        }

        object Get(DrvObj o, Prop p)
        {
            object v = Derived(o, p);
            if (v == NotDerived)
            {
                Dictionary<string, object> store = StoreOf(o, p);
                if (!store.TryGetValue(p.Info.Name, out v)) v = DefaultOf(p.Type);
            }
            return To(v, p.Type);
        }

        long Num(DrvObj o, string name)
        {
            Prop p = PropOf(o, name);
            object v = p == null ? null : Get(o, p);
            return v == null ? 0 : Convert.ToInt64(v, Inv);
        }

        static int Count(DrvObj o, Kind k) { return o.Subtree().Count(x => x.Kind == k); }

        /// <summary>A block's own or its parents' EnabledNum of 0 keeps it from being polled.</summary>
        bool Enabled(DrvObj o)
        {
            for (DrvObj x = o; x != null && x.Kind != Kind.Driver; x = x.Parent)
                if (PropOf(x, "EnabledNum") != null && Num(x, "EnabledNum") == 0) return false;
            return true;
        }

        double RunSeconds()
        {
            return runSecondsBefore + (running ? (DateTime.UtcNow - runStart).TotalSeconds : 0);
        }

        /// <summary>
        /// Poll requests since the configuration was loaded: one per second of running time for
        /// every enabled data block below the object. None is licensed, so each is refused.
        /// </summary>
        long PollAttempts(DrvObj o)
        {
            long seconds = (long)RunSeconds();
            return o.Subtree().Count(b => b.Kind == Kind.DataBlock && Enabled(b)) * seconds;
        }

        string RunMode { get { return running ? "Running without licence" : "Stopped"; } }

        /// <summary>Values the driver derives from the tree and its running state.</summary>
        object Derived(DrvObj o, Prop p)
        {
            string name = p.Info.Name;
            switch (name)
            {
                case "Name": return o.Name;
                case "DrvObjectID": return o.Id;
                case "ChannelCount": return Count(o, Kind.Channel);
                case "DeviceCount": return Count(o, Kind.Device);
                case "DataBlockCount": return Count(o, Kind.DataBlock);
                case "DataBlockLength":
                    return o.Subtree().Where(b => b.Kind == Kind.DataBlock).Sum(b => Bytes(Num(b, "DataTypeNum"), Num(b, "Length")));
                case "StartAddress":
                    if (o.Kind == Kind.DataBlock) return BlockAddress(o, o.Start);
                    break;
                case "EndAddress":
                    if (o.Kind == Kind.DataBlock) return BlockAddress(o, End(o));
                    break;
                case "AccessBitmapBytes":
                    // One bit per element; none is in use without a licence.
                    if (o.Kind == Kind.DataBlock) return new byte[(Math.Max(0, Num(o, "Length")) + 7) / 8];
                    break;
                // Licence: this driver is the authority and holds none.
                case "LicensedNum": return 0;
                case "LicenseInfo": return "No licence";
                case "LicenseOptionsStr": return "None";
                case "SerialNoStr": return "None";
                case "RuntimeModeCur":
                case "RuntimeModeStr": return RunMode;
                case "ProgramPathAndName": return typeof(VelriRo).Assembly.Location;
                // Statistics and online state
                case "MsgErrorCount":
                    {
                        long b;
                        o.StatBase.TryGetValue(name, out b);
                        return PollAttempts(o) - b;
                    }
                case "QualityString":
                    return !running || !Enabled(o) ? "Bad, Out of service" : "Bad, Comm failure";
                case "LastErrorNum":
                    return running && Enabled(o) ? DrvErr.NotLicensed : 0;
                case "ConnStateText":
                    return !running ? "Stopped" : Enabled(o) ? "Not licensed" : "Disabled";
                case "ConnStateNum":
                    return !running ? 0 : Enabled(o) ? 2 : 1;
                case "DeviceInUseStr":
                    return running && Enabled(o) ? "Primary" : "";
                case "DevSumAlarm":
                case "DataBlockSumAlm":
                    return running && o.Children.Any(Enabled);
            }
            return NotDerived;
        }

        /// <summary>"object.index" where the block has an object number, else "index".</summary>
        static string BlockAddress(DrvObj block, long index)
        {
            return block.ObjNo == null ? index.ToString(Inv) : string.Format(Inv, "{0}.{1}", block.ObjNo, index);
        }

        /// <summary>Bytes that Length elements of a data type take (a Bool element is one bit).</summary>
        static long Bytes(long type, long length)
        {
            switch ((CHFBDrv.dataTypeNum_t)type)
            {
                case CHFBDrv.dataTypeNum_t.DATA_TYPE_BIT_NUM: return (length + 7) / 8;
                case CHFBDrv.dataTypeNum_t.DATA_TYPE_INT_NUM:
                case CHFBDrv.dataTypeNum_t.DATA_TYPE_WORD_NUM:
                case CHFBDrv.dataTypeNum_t.DATA_TYPE_TIME_NUM: return 2 * length;
                case CHFBDrv.dataTypeNum_t.DATA_TYPE_REAL_NUM:
                case CHFBDrv.dataTypeNum_t.DATA_TYPE_DWORD_NUM:
                case CHFBDrv.dataTypeNum_t.DATA_TYPE_DINT_NUM: return 4 * length;
                case CHFBDrv.dataTypeNum_t.DATA_TYPE_DBL_NUM: return 8 * length;
                default: return length;
            }
        }

        /// <summary>Index units a block spans: bytes, words in the word object area.</summary>
        long Span(long area, long type, long length)
        {
            long bytes = Bytes(type, length);
            return Enum.GetName(MemAreaType, Enum.ToObject(MemAreaType, area)) == "eWord" ? (bytes + 1) / 2 : bytes;
        }

        long End(DrvObj block)
        {
            return block.Start + Span(Num(block, "MemArea"), Num(block, "DataTypeNum"), Num(block, "Length")) - 1;
        }

        // ---- writing values ---------------------------------------------------------------

        /// <summary>
        /// Checks, converts and stores one property value. Returns 0 or the per-property error
        /// code, with its parameter string "{0};{1}".
        /// </summary>
        int Set(DrvObj o, string name, object raw, out string param)
        {
            param = name;
            if (raw is VariantWrapper) raw = ((VariantWrapper)raw).WrappedObject;
            Prop p = name == null ? null : PropOf(o, name);
            if (p == null) { param = name + ";" + o.Name; return DrvErr.UnknownProperty; }

            if (name == "Name")
            {
                if (o.Kind == Kind.Driver) return DrvErr.ReadOnly;
                string newName = Convert.ToString(raw, Inv);
                int err = CheckName(o, newName, out param);
                if (err == 0 && newName != o.Name) { o.Name = newName; Changed(); }
                return err;
            }

            if (p.Resetable && !p.Writable)
            {
                // ResetPropertyValues sends a boxed int 0 for every resetable counter.
                long zero;
                try { zero = Convert.ToInt64(raw, Inv); } catch (Exception) { zero = -1; }
                if (zero != 0) { param = name + ";" + raw; return DrvErr.BadValue; }
                object cur = Get(o, p);
                o.StatBase[name] = (o.StatBase.ContainsKey(name) ? o.StatBase[name] : 0) + Convert.ToInt64(cur, Inv);
                return 0;
            }

            bool address = o.Kind == Kind.DataBlock && (name == "MemArea" || name == "StartAddress" || name == "Length" || name == "DataTypeNum");
            if (!p.Writable || (Derived(o, p) != NotDerived && name != "StartAddress")) return DrvErr.ReadOnly;

            object v;
            try { v = To(raw, p.Type); }
            catch (Exception) { param = name + ";" + raw; return DrvErr.BadValue; }

            if (name == "Description" && v != null && ((string)v).Length > CHFBDrv.CONST_MAX_OBJECT_TEXT_LEN_DESC)
            {
                param = name + ";" + CHFBDrv.CONST_MAX_OBJECT_TEXT_LEN_DESC;
                return DrvErr.TextTooLong;
            }

            if (address)
            {
                long area = Num(o, "MemArea"), len = Num(o, "Length"), type = Num(o, "DataTypeNum"), start = o.Start;
                int? objNo = o.ObjNo;
                switch (name)
                {
                    case "MemArea": area = Convert.ToInt64(v, Inv); break;
                    case "Length": len = Convert.ToInt64(v, Inv); break;
                    case "DataTypeNum":
                        {
                            // The block keeps its bytes; the length follows the new element size.
                            long newType = Convert.ToInt64(v, Inv), bytes = Bytes(type, len);
                            len = len == 0 ? 0 : Math.Max(1, newType == (long)CHFBDrv.dataTypeNum_t.DATA_TYPE_BIT_NUM ? bytes * 8 : bytes / Bytes(newType, 1));
                            type = newType;
                            break;
                        }
                    case "StartAddress":
                        {
                            string[] parts = ((string)v ?? "").Split('.');
                            int n0, s0;
                            if (parts.Length > 2 || !int.TryParse(parts[parts.Length - 1], NumberStyles.None, Inv, out s0)
                                || (parts.Length == 2 && !int.TryParse(parts[0], NumberStyles.None, Inv, out n0)))
                            {
                                param = name + ";" + v;
                                return DrvErr.BadValue;
                            }
                            start = s0;
                            objNo = parts.Length == 2 ? int.Parse(parts[0], Inv) : (int?)null;
                            break;
                        }
                }
                if (len < 0) { param = name + ";" + v; return DrvErr.BadValue; }
                DrvObj other = Overlapping(o, area, objNo, start, Span(area, type, len));
                if (other != null)
                {
                    // An overlap refuses the whole call: the caller finds the code in Last_COM_HResult.
                    throw DrvErr.Fail(DrvErr.AddressOverlap, BlockAddress(new DrvObj { ObjNo = objNo }, start) + ".."
                                      + BlockAddress(new DrvObj { ObjNo = objNo }, start + Span(area, type, len) - 1), other.Name);
                }
                PutAddress(o, area, objNo, start, len, type);
                Changed();
                return 0;
            }

            StoreOf(o, p)[name] = v;
            if (!(o.Kind == Kind.Driver && p.In("Options"))) Changed();
            return 0;
        }

        /// <summary>Stores a block's address and reports the address values that changed to the sinks.</summary>
        void PutAddress(DrvObj o, long area, int? objNo, long start, long len, long type)
        {
            string before = BlockAddress(o, o.Start) + "/" + BlockAddress(o, End(o)) + "/" + Num(o, "Length");
            o.ObjNo = objNo;
            o.Start = start;
            string[] names = { "MemArea", "Length", "DataTypeNum" };
            object[] values = { area, len, type };
            for (int i = 0; i < names.Length; i++)
            {
                Prop p = PropOf(o, names[i]);
                if (p != null) o.Values[names[i]] = To(values[i], p.Type);
            }
            string[] after = { BlockAddress(o, o.Start), BlockAddress(o, End(o)), Num(o, "Length").ToString(Inv) };
            string[] was = before.Split('/');
            string[] props = { "StartAddress", "EndAddress", "Length" };
            for (int i = 0; i < props.Length; i++)
                if (was[i] != after[i]) propChanges.Add(new[] { o.Name, props[i] });
        }

        /// <summary>The sibling block of the same memory area and object number whose range meets this one.</summary>
        DrvObj Overlapping(DrvObj block, long area, int? objNo, long start, long span)
        {
            if (span <= 0) return null;
            foreach (DrvObj b in block.Parent.Children)
            {
                if (b == block || b.Kind != Kind.DataBlock || Num(b, "MemArea") != area || b.ObjNo != objNo) continue;
                long end = End(b);
                if (end >= b.Start && start <= end && b.Start <= start + span - 1) return b;
            }
            return null;
        }

        /// <summary>Moves a block that meets another one behind the last block of its memory area.</summary>
        void Relocate(DrvObj block)
        {
            long area = Num(block, "MemArea"), len = Num(block, "Length"), type = Num(block, "DataTypeNum");
            if (Overlapping(block, area, block.ObjNo, block.Start, Span(area, type, len)) == null) return;
            long end = block.Parent.Children.Where(b => b != block && Num(b, "MemArea") == area && b.ObjNo == block.ObjNo).Max(b => End(b));
            PutAddress(block, area, block.ObjNo, end + 1, len, type);
        }

        // ---- names, IDs, handles ------------------------------------------------------------

        static int MaxNameLen(Kind k)
        {
            return k == Kind.Channel ? CHFBDrv.CONST_MAX_NAME_LEN_CHANNEL
                 : k == Kind.Device ? CHFBDrv.CONST_MAX_NAME_LEN_DEVICE
                 : CHFBDrv.CONST_MAX_NAME_LEN_DATABLOCK;
        }

        bool NameUsed(string name, DrvObj except)
        {
            return driver.Subtree().Any(x => x != except && x.Name == name);
        }

        int CheckName(DrvObj o, string name, out string param)
        {
            param = name;
            if (string.IsNullOrEmpty(name) || !name.All(c => (c < 128 && char.IsLetterOrDigit(c)) || c == '_' || c == '-'))
                return DrvErr.NameInvalid;
            if (name.Length > MaxNameLen(o.Kind)) { param = name + ";" + MaxNameLen(o.Kind); return DrvErr.NameTooLong; }
            if (NameUsed(name, o)) return DrvErr.NameInUse;
            return 0;
        }

        /// <summary>The base name without its trailing number, followed by the first free number.</summary>
        string UniqueName(string baseName, Kind k)
        {
            string stem = baseName.TrimEnd("0123456789".ToCharArray());
            if (stem.Length == 0) stem = k.ToString().ToUpperInvariant();
            int max = MaxNameLen(k);
            for (int i = 1; ; i++)
            {
                string suffix = i.ToString(Inv);
                string candidate = stem.Substring(0, Math.Min(stem.Length, max - suffix.Length)) + suffix;
                if (!NameUsed(candidate, null)) return candidate;
            }
        }

        /// <summary>The next free ID below a parent: channel n·1 000 000, device +k·10 000, block +m.</summary>
        uint NextId(DrvObj parent, Kind k)
        {
            uint step = k == Kind.Channel ? CHFBObjectBase.OBJ_ID_INCREMENT_CHANNEL
                      : k == Kind.Device ? CHFBObjectBase.OBJ_ID_INCREMENT_DEVICE
                      : CHFBObjectBase.OBJ_ID_INCREMENT_DATABLOCK;
            uint max = k == Kind.Channel ? 4294u : k == Kind.Device ? 99u : 9999u;
            for (uint i = 1; i <= max; i++)
            {
                uint id = parent.Id + i * step;
                if (!parent.Children.Any(c => c.Id == id)) return id;
            }
            throw DrvErr.Fail(DrvErr.NoFreeId, parent.Name);
        }

        DrvObj Find(long handle, Kind k, DrvObj parent = null)
        {
            DrvObj o = driver.Subtree().FirstOrDefault(x => x.Handle == handle && x.Kind == k);
            if (o == null || (parent != null && o.Parent != parent))
                throw DrvErr.Fail(DrvErr.E_INVALIDARG, "no " + k.ToString().ToLowerInvariant() + " has the handle", handle);
            return o;
        }

        DrvObj FindAny(long handle)
        {
            DrvObj o = driver.Subtree().FirstOrDefault(x => x.Handle == handle);
            if (o == null) throw DrvErr.Fail(DrvErr.E_INVALIDARG, "no object has the handle", handle);
            return o;
        }

        static Kind ChildKind(DrvObj parent) { return parent.Kind + 1; }

        /// <summary>Creates a child at the end with defaults, then applies the given values; nothing stays on an error.</summary>
        int AddChild(DrvObj parent, object[] names, object[] values, ref object errors)
        {
            Kind k = ChildKind(parent);
            names = names ?? new object[0];
            values = values ?? new object[0];
            if (names.Length != values.Length) throw DrvErr.Fail(DrvErr.E_INVALIDARG, "names and values differ in number", names.Length);
            DrvObj o = new DrvObj { Kind = k, Handle = nextHandle++, Id = NextId(parent, k), Parent = parent };
            o.Name = UniqueName(k == Kind.DataBlock ? "DATABLOCK" : k.ToString().ToUpperInvariant(), k);
            // A new device has a station as the driver gives it: primary station 0, no backup.
            if (PropOf(o, "PrimaryStation") != null) o.Values["PrimaryStation"] = "0";
            if (PropOf(o, "BackupStation") != null) o.Values["BackupStation"] = "None";
            // A new channel counts register offsets in bytes ("B") and a new data block holds one element
            // of the DB area: the pages' drop-downs pass on a change only from an item already chosen.
            if (PropOf(o, "RegOffsetAsc") != null) o.Values["RegOffsetAsc"] = "B";
            if (PropOf(o, "MemArea") != null) { o.Values["MemArea"] = 1; o.Values["Length"] = 1; }
            // CommWay decides the channel's class, so it goes first.
            int cw = Array.IndexOf(names, "CommWay");
            int[] order = Enumerable.Range(0, names.Length).OrderBy(i => i == cw ? 0 : 1).ToArray();
            object[] codes = new object[names.Length];
            bool ok = true;
            parent.Children.Add(o);
            foreach (int i in order)
            {
                string param;
                codes[i] = Set(o, names[i] as string, values[i], out param);
                ok &= (int)codes[i] == 0;
            }
            errors = codes;
            if (!ok)
            {
                parent.Children.Remove(o);
                return 0;
            }
            if (k == Kind.DataBlock && !names.Contains("StartAddress")) Relocate(o);
            Changed();
            Log(4, "{0} {1} added", k, o.Name);
            return o.Handle;
        }

        /// <summary>Copies an object, with or without its children, under a parent at a position.</summary>
        DrvObj CopyOf(DrvObj src, DrvObj parent, int index, string name, uint id, bool withChilds)
        {
            DrvObj o = new DrvObj { Kind = src.Kind, Handle = nextHandle++, Id = id, Name = name, Parent = parent, ObjNo = src.ObjNo, Start = src.Start };
            foreach (KeyValuePair<string, object> kv in src.Values)
                o.Values.Add(kv.Key, kv.Value is Array ? ((Array)kv.Value).Clone() : kv.Value);
            parent.Children.Insert(index, o);
            if (withChilds)
                foreach (DrvObj c in src.Children.ToList())
                    CopyOf(c, o, o.Children.Count, UniqueName(c.Name, c.Kind), id + (c.Id - src.Id), true);
            return o;
        }

        int Duplicate(DrvObj src, bool withChilds)
        {
            DrvObj o = CopyOf(src, src.Parent, src.Parent.Children.IndexOf(src) + 1, UniqueName(src.Name, src.Kind), NextId(src.Parent, src.Kind), withChilds);
            if (o.Kind == Kind.DataBlock) Relocate(o);
            Changed();
            Log(4, "{0} {1} duplicated as {2}", src.Kind, src.Name, o.Name);
            return o.Handle;
        }

        void Remove(DrvObj o)
        {
            o.Parent.Children.Remove(o);
            Changed();
            Log(4, "{0} {1} removed", o.Kind, o.Name);
        }

        void Move(DrvObj parent, long moveHandle, bool insertBefore, long targetHandle)
        {
            Kind k = ChildKind(parent);
            DrvObj move = Find(moveHandle, k), target = Find(targetHandle, k);
            if (move.Parent != parent || target.Parent != parent) throw DrvErr.Fail(DrvErr.NotSiblings, move.Name, target.Name);
            if (move == target) return;
            parent.Children.Remove(move);
            parent.Children.Insert(parent.Children.IndexOf(target) + (insertBefore ? 0 : 1), move);
            Changed();
        }

        void Sort(DrvObj parent, object[] names)
        {
            string[] wanted = (names ?? new object[0]).Select(n => Convert.ToString(n, Inv)).ToArray();
            string[] have = parent.Children.Select(c => c.Name).ToArray();
            if (wanted.Length != have.Length || wanted.Distinct().Count() != wanted.Length || wanted.Except(have).Any())
                throw DrvErr.Fail(DrvErr.NotAPermutation, parent.Name, string.Join(",", wanted));
            List<DrvObj> sorted = wanted.Select(n => parent.Children.First(c => c.Name == n)).ToList();
            parent.Children.Clear();
            parent.Children.AddRange(sorted);
            Changed();
        }

        void ListChildren(DrvObj parent, ref object handles, ref object names, out int count)
        {
            handles = parent.Children.Select(c => (object)c.Handle).ToArray();
            names = parent.Children.Select(c => (object)c.Name).ToArray();
            count = parent.Children.Count;
        }
    }
}

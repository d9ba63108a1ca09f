// STAND-IN for the driver program that the configurator reaches as the COM object with ProgID
// "GalvaVan.VelriRo". The real driver (a separate program that runs the fieldbus boards) is not
// rebuilt here. This plain class is what IxroTra.HFBOLEWrapper reaches through Type.InvokeMember
// where there is no COM (Mono): the same member names, by-ref slots, object[] arrays, property
// values in the exact type of the IxroTra property, failures as exceptions carrying an HRESULT,
// per-property errors as int codes with "a;b" parameter strings, and IxroTra's own
// VelriRo.ILogViewerConnect. Written from the callers (HFBOLEWrapper, CHFBDrv, CHFBObjectBase,
// the channel/device/data block classes); it keeps an in-memory object tree, saves and opens it
// as an XML file of its own, keeps the driver's options in a file, and sends log lines to the
// advised sinks. It holds no licence and reports none.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using IxroTra;
using ILogViewerSink = global::VelriRo.ILogViewerSink;

namespace GalvaVan
{
    [ComVisible(true), ProgId("GalvaVan.VelriRo")]
    public partial class VelriRo : global::VelriRo.ILogViewerConnect
    {
        readonly object sync = new object();
        readonly DrvObj driver = new DrvObj { Kind = Kind.Driver, Handle = 0, Id = 0, Name = "VelriRo" };
        /// <summary>The driver's "Options" values (kept apart from the configuration, persisted by ReadWriteOptionValues).</summary>
        readonly Dictionary<string, object> options = new Dictionary<string, object>();
        int nextHandle = 1;
        bool fileSaved = true;
        bool running;
        DateTime runStart;
        double runSecondsBefore;
        string configFile = "";

        readonly Dictionary<uint, ILogViewerSink> sinks = new Dictionary<uint, ILogViewerSink>();
        uint nextCookie = 1;
        /// <summary>Log lines "level;0;text" and property changes, sent once the call has left the lock.</summary>
        readonly List<string> pending = new List<string>();
        readonly List<string[]> propChanges = new List<string[]>();

        public VelriRo()
        {
            options["DefaultConfigFilePath"] = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            options["DefaultConfigFileName"] = "VelriRo.cfg";
            try { LoadOptions(); }
            catch (COMException e) { Log(2, "{0}", e.Message); }
        }

        void Changed() { fileSaved = false; }

        /// <summary>
        /// Test switch: set, the driver process counts as gone, and the calls below (Running,
        /// Start/Stop, properties, the object lists, UnAdvise) fail as COM calls to a dead server
        /// do, with RPC_S_SERVER_UNAVAILABLE. A new connection (Initialize) creates a new instance.
        /// </summary>
        public bool ProcessGone { get; set; }

        void Alive()
        {
            if (ProcessGone) throw DrvErr.Fail(DrvErr.RPC_S_SERVER_UNAVAILABLE);
        }

        void Log(int level, string format, params object[] args)
        {
            lock (pending) pending.Add(level.ToString(CultureInfo.InvariantCulture) + ";0;" + string.Format(CultureInfo.InvariantCulture, format, args));
        }

        ILogViewerSink[] Sinks() { lock (sinks) return sinks.Values.ToArray(); }

        /// <summary>
        /// Sends the waiting log lines to every sink whose filter word has the line's level bit set
        /// (bit 0 information, 1 warning, 2 error, 3 fatal, 4 debug 1, …, as
        /// HFBOLEWrapper.LogViewerSink sets them), then the property changes. Runs outside the lock.
        /// </summary>
        void Flush()
        {
            string[] lines;
            string[][] changes;
            lock (pending)
            {
                lines = pending.ToArray();
                pending.Clear();
                changes = propChanges.ToArray();
                propChanges.Clear();
            }
            foreach (ILogViewerSink sink in Sinks())
            {
                int filter;
                sink.GetFilterWord(out filter);
                foreach (string line in lines)
                    if ((filter & (1 << (line[0] - '0'))) != 0) sink.SendLogMessage(line);
                foreach (string[] c in changes) sink.SendPropValueChangedMessage(c[0], c[1]);
            }
        }

        void Wait(string text)
        {
            foreach (ILogViewerSink sink in Sinks()) sink.SendWaitMessage(text);
        }

        /// <summary>A refused call: logged as an error line, then thrown to the wrapper.</summary>
        Exception Refuse(Exception e)
        {
            Log(2, "{0}", e.Message);
            return e;
        }

        // ==== ILogViewerConnect ===========================================================

        public void Advise(object pSink, uint dwFlags, out uint pdwCookie)
        {
            ILogViewerSink sink = pSink as ILogViewerSink;
            if (sink == null) throw DrvErr.Fail(DrvErr.E_INVALIDARG, "the sink is no ILogViewerSink", pSink);
            lock (sinks)
            {
                pdwCookie = nextCookie++;
                sinks.Add(pdwCookie, sink);
            }
            Log(0, "Log viewer connected");
            Flush();
        }

        public void UnAdvise(uint dwCookie)
        {
            Alive();
            lock (sinks)
                if (!sinks.Remove(dwCookie)) throw DrvErr.Fail(DrvErr.CONNECT_E_NOCONNECTION, dwCookie);
        }

        // ==== Driver state ================================================================

        public bool FileSaved { get { lock (sync) return fileSaved; } }

        public bool Running { get { Alive(); lock (sync) return running; } }

        public bool IsService { get { return false; } }

        public string FullConfigFileName { get { lock (sync) return configFile; } }

        public string DefaultConfigFilePath
        {
            get { lock (sync) return (string)options["DefaultConfigFilePath"]; }
            set { lock (sync) options["DefaultConfigFilePath"] = value ?? ""; }
        }

        public string DefaultConfigFileName
        {
            get { lock (sync) return (string)options["DefaultConfigFileName"]; }
            set { lock (sync) options["DefaultConfigFileName"] = value ?? ""; }
        }

        public void Start()
        {
            Alive();
            Wait("Starting the driver ...");
            try
            {
                lock (sync)
                {
                    if (running) return;
                    running = true;
                    runStart = DateTime.UtcNow;
                    Log(0, "Driver started");
                    foreach (DrvObj ch in driver.Children.Where(Enabled))
                        Log(1, "{0}", DrvErr.Text(DrvErr.NotLicensed, ch.Name));
                }
            }
            finally { Flush(); Wait(""); }
        }

        public void Stop()
        {
            Alive();
            Wait("Stopping the driver ...");
            try
            {
                lock (sync)
                {
                    if (!running) return;
                    runSecondsBefore = RunSeconds();
                    running = false;
                    Log(0, "Driver stopped");
                }
            }
            finally { Flush(); Wait(""); }
        }

        public void SymbolInformationFromTIAProject(long channelHandle, long operation)
        {
            try
            {
                lock (sync)
                {
                    DrvObj ch = Find(channelHandle, Kind.Channel);
                    if (operation != 0 && operation != 1) throw DrvErr.Fail(DrvErr.BadOperation, "SymbolInformationFromTIAProject", operation);
                    throw DrvErr.Fail(DrvErr.NoTiaInfo, ch.Name);
                }
            }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        // ==== Properties ==================================================================

        /// <summary>
        /// One name (a string in the VariantWrapper) puts the value in slot 2; a list of names
        /// (object[]) puts the values in slot 2 in the same order and returns one code per name.
        /// </summary>
        public object GetPropertyData(int handle, ref object propertyNames, ref object propertyData)
        {
            Alive();
            try
            {
                lock (sync)
                {
                    DrvObj o = FindAny(handle);
                    object names = propertyNames is VariantWrapper ? ((VariantWrapper)propertyNames).WrappedObject : propertyNames;
                    if (names is string)
                    {
                        propertyData = Get(o, (string)names);
                        return 0;
                    }
                    object[] list = names as object[];
                    if (list == null) throw DrvErr.Fail(DrvErr.E_INVALIDARG, "no property names given", names);
                    object[] values = new object[list.Length], codes = new object[list.Length];
                    for (int i = 0; i < list.Length; i++)
                    {
                        Prop p = PropOf(o, list[i] as string);
                        codes[i] = p == null ? DrvErr.UnknownProperty : 0;
                        values[i] = p == null ? null : Get(o, p);
                    }
                    propertyData = values;
                    return codes;
                }
            }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        /// <summary>Returns one code per property (0 = set) and the parameter strings in slot 3.</summary>
        public object SetPropertyData(int handle, object[] propertyNames, object[] propertyData, ref object errorParams)
        {
            Alive();
            try
            {
                lock (sync)
                {
                    DrvObj o = FindAny(handle);
                    if (propertyNames == null || propertyData == null || propertyNames.Length != propertyData.Length)
                        throw DrvErr.Fail(DrvErr.E_INVALIDARG, "names and values differ in number", handle);
                    object[] codes = new object[propertyNames.Length], pars = new object[propertyNames.Length];
                    for (int i = 0; i < propertyNames.Length; i++)
                    {
                        string param;
                        int code = Set(o, propertyNames[i] as string, propertyData[i], out param);
                        codes[i] = code;
                        pars[i] = code == 0 ? "" : param;
                        if (code != 0) Log(1, "{0}: {1}", o.Name, DrvErr.Text(code, (param + ";").Split(';')));
                    }
                    errorParams = pars;
                    return codes;
                }
            }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        // ==== Channels ====================================================================

        public int GetChannels(ref object channelHandles, ref object channelNames)
        {
            Alive();
            lock (sync)
            {
                int n;
                ListChildren(driver, ref channelHandles, ref channelNames, out n);
                return n;
            }
        }

        public int AddChannel(object[] propertyNames, object[] propertyData, ref object errors)
        {
            try { lock (sync) return AddChild(driver, propertyNames, propertyData, ref errors); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        public int DuplicateChannel(long channelHandle, bool withChilds)
        {
            try { lock (sync) return Duplicate(Find(channelHandle, Kind.Channel), withChilds); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        public void RemoveChannel(long channelHandle)
        {
            try { lock (sync) Remove(Find(channelHandle, Kind.Channel)); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        public void MoveChannel(int moveHandle, bool insertBefore, int targetHandle)
        {
            try { lock (sync) Move(driver, moveHandle, insertBefore, targetHandle); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        public void SortChannels(long driverHandle, object[] channelNames)
        {
            try
            {
                lock (sync)
                {
                    if (driverHandle != driver.Handle) throw DrvErr.Fail(DrvErr.E_INVALIDARG, "not the driver's handle", driverHandle);
                    Sort(driver, channelNames);
                }
            }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        // ==== Devices =====================================================================

        public int GetDevices(long channelHandle, ref object deviceHandles, ref object deviceNames)
        {
            Alive();
            try
            {
                lock (sync)
                {
                    int n;
                    ListChildren(Find(channelHandle, Kind.Channel), ref deviceHandles, ref deviceNames, out n);
                    return n;
                }
            }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        public int AddDevice(long channelHandle, object[] propertyNames, object[] propertyData, ref object errors)
        {
            try { lock (sync) return AddChild(Find(channelHandle, Kind.Channel), propertyNames, propertyData, ref errors); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        public void RemoveDevice(long channelHandle, long deviceHandle)
        {
            try { lock (sync) Remove(Find(deviceHandle, Kind.Device, Find(channelHandle, Kind.Channel))); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        public int DuplicateDevice(long channelHandle, long deviceHandle, bool withChilds)
        {
            try { lock (sync) return Duplicate(Find(deviceHandle, Kind.Device, Find(channelHandle, Kind.Channel)), withChilds); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        public void MoveDevice(long channelHandle, int moveHandle, bool insertBefore, int targetHandle)
        {
            try { lock (sync) Move(Find(channelHandle, Kind.Channel), moveHandle, insertBefore, targetHandle); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        public void SortDevices(long channelHandle, object[] deviceNames)
        {
            try { lock (sync) Sort(Find(channelHandle, Kind.Channel), deviceNames); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        // ==== Data blocks =================================================================

        public int GetDatablocks(long deviceHandle, ref object dataBlockHandles, ref object dataBlockNames)
        {
            Alive();
            try
            {
                lock (sync)
                {
                    int n;
                    ListChildren(Find(deviceHandle, Kind.Device), ref dataBlockHandles, ref dataBlockNames, out n);
                    return n;
                }
            }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        public int AddDataBlock(long deviceHandle, object[] propertyNames, object[] propertyData, ref object errors)
        {
            try { lock (sync) return AddChild(Find(deviceHandle, Kind.Device), propertyNames, propertyData, ref errors); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        public void RemoveDataBlock(long deviceHandle, long dataBlockHandle)
        {
            try { lock (sync) Remove(Find(dataBlockHandle, Kind.DataBlock, Find(deviceHandle, Kind.Device))); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        public int DuplicateDataBlock(long deviceHandle, long dataBlockHandle)
        {
            try { lock (sync) return Duplicate(Find(dataBlockHandle, Kind.DataBlock, Find(deviceHandle, Kind.Device)), false); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        public void MoveDatablock(long deviceHandle, int moveHandle, bool insertBefore, int targetHandle)
        {
            try { lock (sync) Move(Find(deviceHandle, Kind.Device), moveHandle, insertBefore, targetHandle); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        public void SortDatablocks(long deviceHandle, object[] dataBlockNames)
        {
            try { lock (sync) Sort(Find(deviceHandle, Kind.Device), dataBlockNames); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }
    }
}

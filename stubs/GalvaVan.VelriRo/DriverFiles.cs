// Stand-in for the driver program reached as the COM object GalvaVan.VelriRo (see VelriRo.cs):
// its configuration file (an XML format of its own) and its options file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;

namespace GalvaVan
{
    public partial class VelriRo
    {
        const string ConfigRoot = "GalvaVanVelriRoConfiguration";
        const string OptionsHeader = "# GalvaVan.VelriRo options 1";
        /// <summary>Names the options file instead of ~/.config/GalvaVan.VelriRo/options.txt (for tests).</summary>
        public const string OptionsFileVariable = "GALVAVAN_VELRIRO_OPTIONS";

        // ==== Configuration file ==========================================================

        public void FileNew()
        {
            Wait("Creating a new configuration ...");
            try
            {
                lock (sync)
                {
                    driver.Children.Clear();
                    driver.Values.Clear();
                    driver.StatBase.Clear();
                    runSecondsBefore = 0;
                    runStart = DateTime.UtcNow;
                    configFile = "";
                    fileSaved = true;
                    Log(0, "New configuration");
                }
            }
            finally { Flush(); Wait(""); }
        }

        public void FileOpen(string fileName)
        {
            Wait("Opening the configuration " + fileName + " ...");
            try
            {
                lock (sync)
                {
                    if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) throw DrvErr.Fail(DrvErr.FileNotFound, fileName);
                    string path = Path.GetFullPath(fileName);
                    DrvObj loaded = new DrvObj { Kind = Kind.Driver, Handle = driver.Handle, Id = driver.Id, Name = driver.Name };
                    try
                    {
                        XElement root = XDocument.Load(path).Root;
                        if (root.Name != ConfigRoot || (string)root.Attribute("version") != "1") throw new FormatException("not a configuration of this driver");
                        XElement drv = root.Elements("Driver").Single();
                        ReadObject(drv, loaded, new HashSet<string> { driver.Name });
                    }
                    catch (Exception e) when (!(e is COMException))
                    {
                        throw DrvErr.Fail(DrvErr.FileCorrupt, path, e.Message);
                    }
                    // Take the loaded tree over; handles are new for every object.
                    driver.Children.Clear();
                    driver.Values.Clear();
                    driver.StatBase.Clear();
                    foreach (KeyValuePair<string, object> kv in loaded.Values) driver.Values.Add(kv.Key, kv.Value);
                    foreach (DrvObj c in loaded.Children) { c.Parent = driver; driver.Children.Add(c); }
                    foreach (DrvObj o in driver.Subtree().Skip(1)) o.Handle = nextHandle++;
                    runSecondsBefore = 0;
                    runStart = DateTime.UtcNow;
                    configFile = path;
                    fileSaved = true;
                    Log(0, "Configuration {0} opened", path);
                }
            }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); Wait(""); }
        }

        public void FileSave()
        {
            string path;
            try
            {
                lock (sync)
                {
                    path = configFile;
                    if (path.Length == 0)
                    {
                        if (DefaultConfigFileName.Length == 0) throw DrvErr.Fail(DrvErr.NoFileName);
                        path = Path.Combine(DefaultConfigFilePath, DefaultConfigFileName);
                    }
                }
            }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
            FileSaveAs(path);
        }

        public void FileSaveAs(string fileName)
        {
            Wait("Saving the configuration as " + fileName + " ...");
            try
            {
                lock (sync)
                {
                    string path;
                    try
                    {
                        path = Path.GetFullPath(fileName);
                        XDocument doc = new XDocument(new XElement(ConfigRoot, new XAttribute("version", "1"), WriteObject(driver)));
                        doc.Save(path);
                    }
                    catch (Exception e)
                    {
                        throw DrvErr.Fail(DrvErr.FileWrite, fileName, e.Message);
                    }
                    configFile = path;
                    fileSaved = true;
                    Log(0, "Configuration saved as {0}", path);
                }
            }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); Wait(""); }
        }

        static readonly string[] elementOf = { "Driver", "Channel", "Device", "DataBlock" };

        XElement WriteObject(DrvObj o)
        {
            XElement e = new XElement(elementOf[(int)o.Kind]);
            if (o.Kind != Kind.Driver)
            {
                e.Add(new XAttribute("id", o.Id.ToString(Inv)));
                e.Add(new XAttribute("name", o.Name));
            }
            if (o.Kind == Kind.DataBlock)
            {
                e.Add(new XAttribute("start", o.Start.ToString(Inv)));
                if (o.ObjNo != null) e.Add(new XAttribute("object", o.ObjNo.Value.ToString(Inv)));
            }
            foreach (KeyValuePair<string, object> kv in o.Values.OrderBy(kv => kv.Key == "CommWay" ? 0 : 1).ThenBy(kv => kv.Key, StringComparer.Ordinal))
                e.Add(WriteValue(new XElement("Value", new XAttribute("name", kv.Key)), kv.Value));
            foreach (DrvObj c in o.Children) e.Add(WriteObject(c));
            return e;
        }

        static XElement WriteValue(XElement e, object v)
        {
            if (v == null) e.Add(new XAttribute("null", "true"));
            else if (v is Array) foreach (object item in (Array)v) WriteValue(e.AddAndReturn(new XElement("Item")), item);
            else e.Add(Text(v));
            return e;
        }

        static string Text(object v)
        {
            if (v is Enum) return Convert.ToInt64(v, Inv).ToString(Inv);
            if (v is float) return ((float)v).ToString("R", Inv);
            if (v is double) return ((double)v).ToString("R", Inv);
            return Convert.ToString(v, Inv);
        }

        /// <summary>Reads one object and its children; throws on anything that does not fit the tree's rules.</summary>
        void ReadObject(XElement e, DrvObj o, HashSet<string> names)
        {
            // CommWay decides the channel's (and its devices') class, so it is read first.
            foreach (XElement v in e.Elements("Value").OrderBy(v => (string)v.Attribute("name") == "CommWay" ? 0 : 1))
            {
                string name = (string)v.Attribute("name");
                Prop p = PropOf(o, name);
                if (p == null || !p.Writable || Derived(o, p) != NotDerived || (o.Kind == Kind.Driver && p.In("Options")))
                    throw new FormatException("the property " + name + " cannot be stored for " + (o.Name ?? "the driver"));
                o.Values[name] = To(ReadValue(v, p.Type), p.Type);
            }
            foreach (XElement c in e.Elements().Where(x => x.Name != "Value"))
            {
                Kind k = ChildKind(o);
                if (k > Kind.DataBlock || c.Name != elementOf[(int)k]) throw new FormatException("unexpected element " + c.Name);
                uint id = uint.Parse((string)c.Attribute("id"), NumberStyles.None, Inv);
                string name = (string)c.Attribute("name");
                DrvObj child = new DrvObj { Kind = k, Id = id, Name = name, Parent = o };
                if (k == Kind.DataBlock)
                {
                    child.Start = uint.Parse((string)c.Attribute("start"), NumberStyles.None, Inv);
                    if (c.Attribute("object") != null) child.ObjNo = int.Parse((string)c.Attribute("object"), NumberStyles.None, Inv);
                }
                uint step = k == Kind.Channel ? 1000000u : k == Kind.Device ? 10000u : 1u;
                uint max = k == Kind.Channel ? 4294u : k == Kind.Device ? 99u : 9999u;
                if (id <= o.Id || (id - o.Id) % step != 0 || (id - o.Id) / step > max || o.Children.Any(x => x.Id == id))
                    throw new FormatException("the ID " + id + " does not fit below " + (o.Name ?? "the driver"));
                if (string.IsNullOrEmpty(name) || name.Length > MaxNameLen(k) || !names.Add(name)
                    || !name.All(ch => (ch < 128 && char.IsLetterOrDigit(ch)) || ch == '_' || ch == '-'))
                    throw new FormatException("the name " + name + " is not valid or not unique");
                o.Children.Add(child);
                ReadObject(c, child, names);
                if (k == Kind.DataBlock && Overlapping(child, Num(child, "MemArea"), child.ObjNo, child.Start, End(child) - child.Start + 1) != null)
                    throw new FormatException("the data block " + name + " overlaps another one");
            }
        }

        static object ReadValue(XElement v, Type t)
        {
            if ((string)v.Attribute("null") == "true") return null;
            if (t.IsArray) return v.Elements("Item").Select(i => ReadValue(i, t.GetElementType())).ToArray();
            return v.Value;
        }

        // ==== Options file ================================================================

        static string OptionsPath()
        {
            string p = Environment.GetEnvironmentVariable(OptionsFileVariable);
            return string.IsNullOrEmpty(p)
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GalvaVan.VelriRo", "options.txt")
                : p;
        }

        /// <summary>operation 0 reads the driver's "Options" values from the options file, 1 writes them.</summary>
        public void ReadWriteOptionValues(string objectName, long operation)
        {
            try
            {
                lock (sync)
                {
                    if (!string.IsNullOrEmpty(objectName) && objectName != driver.Name)
                        throw DrvErr.Fail(DrvErr.E_INVALIDARG, "options belong to the driver, not to", objectName);
                    if (operation == 0)
                    {
                        if (LoadOptions()) Log(4, "Options read from {0}", OptionsPath());
                    }
                    else if (operation == 1)
                        SaveOptions();
                    else
                        throw DrvErr.Fail(DrvErr.BadOperation, "ReadWriteOptionValues", operation);
                }
            }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        /// <summary>Reads the options file if there is one; false when there is none yet.</summary>
        bool LoadOptions()
        {
            string path = OptionsPath();
            if (!File.Exists(path)) return false;
            Dictionary<string, object> read = new Dictionary<string, object>();
            try
            {
                string[] lines = File.ReadAllLines(path);
                if (lines.Length == 0 || lines[0] != OptionsHeader) throw new FormatException("no options header");
                foreach (string line in lines.Skip(1).Where(l => l.Length > 0))
                {
                    int eq = line.IndexOf('=');
                    if (eq <= 0) throw new FormatException("the line " + line + " has no name=value");
                    string name = line.Substring(0, eq);
                    Prop p;
                    if (!Schema(typeof(IxroTra.CHFBDrv)).TryGetValue(name, out p) || !p.In("Options")) throw new FormatException("no option " + name);
                    read[name] = To(Uri.UnescapeDataString(line.Substring(eq + 1)), p.Type);
                }
            }
            catch (Exception e)
            {
                throw DrvErr.Fail(DrvErr.OptionsCorrupt, path, e.Message);
            }
            foreach (KeyValuePair<string, object> kv in read) options[kv.Key] = kv.Value;
            return true;
        }

        void SaveOptions()
        {
            string path = OptionsPath();
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(path));
                Directory.CreateDirectory(dir);
                IEnumerable<string> lines = new[] { OptionsHeader }.Concat(
                    Schema(typeof(IxroTra.CHFBDrv)).Values.Where(p => p.In("Options"))
                        .Select(p => p.Info.Name + "=" + Uri.EscapeDataString(Text(Get(driver, p)) ?? "")));
                File.WriteAllLines(path, lines.ToArray());
            }
            catch (Exception e)
            {
                throw DrvErr.Fail(DrvErr.FileWrite, path, e.Message);
            }
            Log(0, "Options saved to {0}", path);
        }
    }

    internal static class XElementExtensions
    {
        public static XElement AddAndReturn(this XElement parent, XElement child)
        {
            parent.Add(child);
            return child;
        }
    }
}

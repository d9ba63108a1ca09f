// The driver's own jobs through CHFBDrv and the object classes, against the driver stand-in
// (stubs/GalvaVan.VelriRo) that HFBOLEWrapper.Initialize reaches; the tests never construct it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using IxroTra;
using Xunit;

namespace Tests
{
    /// <summary>
    /// CHFBDrv keeps the wrapper in a static field, and every Initialize gives it a fresh driver
    /// object, so the tests that use it share one collection and run one after the other.
    /// </summary>
    [Collection("IxroTra driver")]
    public class DriverTests : IDisposable
    {
        const int E_INVALIDARG = unchecked((int)0x80070057);
        const int NameTooLong = unchecked((int)0xC1030101);
        const int NameInUse = unchecked((int)0xC1030102);
        const int NotAPermutation = unchecked((int)0xC1030201);
        const int AddressSyntax = unchecked((int)0xC1030301);
        const int AddressNotCovered = unchecked((int)0xC1030302);
        const int UnknownDataType = unchecked((int)0xC1030303);
        const int AddressOverlap = unchecked((int)0xC103030E);

        readonly string dir;
        readonly CHFBDrv drv;

        /// <summary>A log viewer: keeps what the driver sends.</summary>
        class Sink : HFBOLEWrapper.LogViewerSink
        {
            public readonly List<string> Lines = new List<string>();
            public readonly List<string> Waits = new List<string>();
            public override void SendLogMessage(string message) { Lines.Add(message); }
            public override void SendWaitMessage(string message) { Waits.Add(message); }
        }

        readonly string previousOptions;

        public DriverTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "drvtests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The driver keeps its options here instead of under the user's home.
            previousOptions = Environment.GetEnvironmentVariable("GALVAVAN_VELRIRO_OPTIONS");
            Environment.SetEnvironmentVariable("GALVAVAN_VELRIRO_OPTIONS", Path.Combine(dir, "options.txt"));
            drv = NewDriver();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("GALVAVAN_VELRIRO_OPTIONS", previousOptions);
            Directory.Delete(dir, true);
        }

        static CHFBDrv NewDriver()
        {
            CHFBDrv d = new CHFBDrv();
            Assert.Equal(0, d.Initialize());
            return d;
        }

        CHFBChannel AddChannel(CHFBChannel.CommWay_t commWay)
        {
            Assert.True(drv.AddChannel(commWay, CHFBObjectBase.Add_Positions.end, 0), drv.LastErrorString);
            return drv.ChannelList.Last();
        }

        string[] ChannelNames() { Assert.True(drv.GetChannelList()); return drv.ChannelList.Select(c => c.Name).ToArray(); }

        static CHFBDevice AddDevice(CHFBChannel ch)
        {
            Assert.True(ch.AddDevice(CHFBObjectBase.Add_Positions.end, 0), ch.LastErrorString);
            return ch.DeviceList.Last();
        }

        static CHFBDataBlockPhys AddBlock(CHFBDevice dev, CHFBDataBlockPhys.MemArea_t area, string start, int length, CHFBDataBlockPhys.dataTypeNum_t type)
        {
            Assert.True(dev.AddDataBlock(CHFBObjectBase.Add_Positions.end, 0), dev.LastErrorString);
            CHFBDataBlockPhys b = (CHFBDataBlockPhys)dev.DataBlockList.Last();
            Assert.True(b.ValidatePropertyValue(true, () => b.MemArea, area));
            Assert.True(b.ValidatePropertyValue(true, () => b.DataTypeNum, type));
            Assert.True(b.ValidatePropertyValue(true, () => b.StartAddress, start));
            Assert.True(b.ValidatePropertyValue(true, () => b.Length, length));
            return b;
        }

        static CHFBObjectBase.CHFBPropertyError OnlyError(CHFBObjectBase o)
        {
            return Assert.Single(o.PropertiesWithErrors);
        }

        // ==== Initialize, log viewer ======================================================

        [Fact]
        public void LogViewer_GetsLinesByFilterWord_UntilDisconnected()
        {
            Sink all = new Sink(), errorsOnly = new Sink();
            errorsOnly.SetFilterWord(1 << 2);
            uint cookieAll, cookieErr;
            Assert.Equal(0, drv.ConnectLogViewer(all, out cookieAll));
            Assert.Equal(0, drv.ConnectLogViewer(errorsOnly, out cookieErr));
            Assert.NotEqual(cookieAll, cookieErr);

            AddChannel(CHFBChannel.CommWay_t.DP_CIFX_CIF50);
            CHFBChannel ch = drv.ChannelList[0];
            Assert.True(ch.ValidatePropertyValue(true, () => ch.EnabledNum, (short)1));
            Assert.True(drv.StartDriver());
            drv.OpenConfigurationFile(Path.Combine(dir, "missing.cfg"));

            Assert.Contains("0;0;Driver started", all.Lines);
            Assert.Contains("1;0;Channel " + ch.Name + " is not licensed: no communication.", all.Lines);
            Assert.Contains(all.Lines, l => l.StartsWith("2;0;The configuration file") && l.EndsWith("missing.cfg does not exist."));
            Assert.Equal(new[] { "Starting the driver ...", "" }, all.Waits.Take(2));
            Assert.NotEmpty(errorsOnly.Lines);
            Assert.All(errorsOnly.Lines, l => Assert.StartsWith("2;0;", l));

            // Info off, warnings on: only the warning line of the next start comes through.
            all.SetFilterInfos(false);
            Assert.True(drv.StopDriver());
            int before = all.Lines.Count;
            Assert.True(drv.StartDriver());
            Assert.Equal(new[] { "1;0;Channel " + ch.Name + " is not licensed: no communication." }, all.Lines.Skip(before));

            Assert.Equal(0, drv.DisconnectLogViewer(cookieAll));
            Assert.NotEqual(0, drv.DisconnectLogViewer(cookieAll));
            before = all.Lines.Count;
            int errBefore = errorsOnly.Lines.Count;
            drv.OpenConfigurationFile(Path.Combine(dir, "missing2.cfg"));
            Assert.Equal(before, all.Lines.Count);
            Assert.Equal(errBefore + 1, errorsOnly.Lines.Count);
            Assert.Equal(0, drv.DisconnectLogViewer(cookieErr));
        }

        // ==== Channel list ================================================================

        [Fact]
        public void Channels_AddAtEndAboveBelow_ReloadKeepsTag_Remove()
        {
            CHFBChannel dp = AddChannel(CHFBChannel.CommWay_t.DP_CIFX_CIF50);
            CHFBChannel pn = AddChannel(CHFBChannel.CommWay_t.PROFINET_CIFX);
            Assert.Equal(2, drv.ChannelList.Count);
            Assert.IsType<CHFBChannel_DP_CIFX_CIF50>(dp);
            Assert.IsType<CHFBChannel_PROFINET_CIFX>(pn);
            Assert.Equal(new uint[] { 1000000, 2000000 }, drv.ChannelList.Select(c => c.DrvObjectID));
            Assert.NotEqual(dp.Name, pn.Name);

            // Each reload builds new instances; the one matched by name hands its Tag on.
            CHFBChannel first = drv.ChannelList[0];
            object tag = new object();
            first.Tag = tag;
            Assert.True(drv.GetChannelList());
            Assert.NotSame(first, drv.ChannelList[0]);
            Assert.Same(tag, drv.ChannelList[0].Tag);
            Assert.Equal(dp.Handle, drv.ChannelList[0].Handle);

            Assert.True(drv.AddChannel(CHFBChannel.CommWay_t.ETHERCAT_CIFX, CHFBObjectBase.Add_Positions.above, dp.Handle));
            Assert.True(drv.AddChannel(CHFBChannel.CommWay_t.FDL_CIFX, CHFBObjectBase.Add_Positions.below, dp.Handle));
            Assert.Equal(new[] { CHFBChannel.CommWay_t.ETHERCAT_CIFX, CHFBChannel.CommWay_t.DP_CIFX_CIF50, CHFBChannel.CommWay_t.FDL_CIFX, CHFBChannel.CommWay_t.PROFINET_CIFX }.Select(w => (int)w),
                         drv.ChannelList.Select(c => (int)c.CommWay));
            Assert.IsType<CHFBChannel_EtherCAT_CIFX>(drv.ChannelList[0]);
            Assert.IsType<CHFBChannel_FDL_CIFX>(drv.ChannelList[2]);
            Assert.Equal(4, drv.ChannelList.Select(c => c.Name).Distinct().Count());

            Assert.True(drv.RemoveChannel(drv.ChannelList[1]));
            Assert.True(drv.RemoveChannel(drv.ChannelList[3]));
            Assert.True(drv.GetChannelList());
            Assert.Equal(new[] { (int)CHFBChannel.CommWay_t.ETHERCAT_CIFX, (int)CHFBChannel.CommWay_t.FDL_CIFX }, drv.ChannelList.Select(c => (int)c.CommWay));
        }

        [Fact]
        public void Channels_DuplicateWithAndWithoutChildren()
        {
            CHFBChannel ch = AddChannel(CHFBChannel.CommWay_t.DP_CIFX_CIF50);
            AddDevice(ch);
            CHFBDevice dev2 = AddDevice(ch);
            AddBlock(dev2, CHFBDataBlockPhys.MemArea_t.DB, "5.0", 4, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_INT_NUM);
            Assert.True(ch.ValidatePropertyValue(true, () => ch.Description, "Line 1"));

            Assert.True(drv.DuplicateChannel(ch, true));
            Assert.True(drv.DuplicateChannel(ch, false));
            Assert.Equal(3, drv.ChannelList.Count);
            CHFBChannel withoutChilds = drv.ChannelList[1], withChilds = drv.ChannelList[2];
            Assert.Equal(new uint[] { 1000000, 3000000, 2000000 }, drv.ChannelList.Select(c => c.DrvObjectID));
            Assert.Equal("Line 1", withChilds.Description);
            Assert.IsType<CHFBChannel_DP_CIFX_CIF50>(withChilds);

            Assert.True(withoutChilds.GetDeviceList());
            Assert.Empty(withoutChilds.DeviceList);
            Assert.True(withChilds.GetDeviceList());
            Assert.Equal(new uint[] { 2010000, 2020000 }, withChilds.DeviceList.Select(d => d.DrvObjectID));
            Assert.Empty(withChilds.DeviceList.Select(d => d.Name).Intersect(ch.DeviceList.Select(d => d.Name)));
            Assert.True(withChilds.DeviceList[1].GetDataBlockList());
            CHFBDataBlockPhys copy = (CHFBDataBlockPhys)Assert.Single(withChilds.DeviceList[1].DataBlockList);
            Assert.Equal(2020001u, copy.DrvObjectID);
            Assert.Equal("5.0", copy.StartAddress);
            Assert.Equal(5, copy.DB_or_OB_Number);
        }

        [Fact]
        public void Channels_MoveAndSort_RefuseWhatIsNoPermutation()
        {
            CHFBChannel a = AddChannel(CHFBChannel.CommWay_t.DP_CIFX_CIF50);
            CHFBChannel b = AddChannel(CHFBChannel.CommWay_t.PROFINET_CIFX);
            CHFBChannel c = AddChannel(CHFBChannel.CommWay_t.DN_CIFX);

            Assert.True(drv.MoveChannel(c.Handle, true, a.Handle));
            Assert.Equal(new[] { c.Name, a.Name, b.Name }, ChannelNames());
            Assert.True(drv.MoveChannel(c.Handle, false, b.Handle));
            Assert.Equal(new[] { a.Name, b.Name, c.Name }, ChannelNames());

            Assert.True(drv.SortChannels(new[] { b.Name, c.Name, a.Name }));
            Assert.Equal(new[] { b.Name, c.Name, a.Name }, drv.ChannelList.Select(x => x.Name));

            Assert.False(drv.SortChannels(new[] { b.Name, c.Name }));
            Assert.Equal(NotAPermutation, drv.Last_COM_HResult);
            Assert.False(drv.SortChannels(new[] { b.Name, b.Name, a.Name }));
            Assert.Equal(NotAPermutation, drv.Last_COM_HResult);
            Assert.False(drv.SortChannels(new[] { b.Name, c.Name, "NOSUCH" }));
            Assert.Equal(new[] { b.Name, c.Name, a.Name }, ChannelNames());
        }

        // ==== Properties ==================================================================

        [Fact]
        public void Properties_ConfigurationAndOptions_RoundTrip()
        {
            CHFBChannel_DP_CIFX_CIF50 dp = (CHFBChannel_DP_CIFX_CIF50)AddChannel(CHFBChannel.CommWay_t.DP_CIFX_CIF50);
            CHFBChannel pn = AddChannel(CHFBChannel.CommWay_t.PROFINET_CIFX);
            Assert.True(dp.ValidatePropertyValue(true, () => dp.Description, "Press line"));
            Assert.True(dp.ValidatePropertyValue(true, () => dp.BoardDPCifX, CHFBChannel_DP_CIFX_CIF50.BoardDPCifX_t.CIF1));
            Assert.True(dp.SetMultiplePropertiesValueAtVelriRo(new object[] { "TmoDPCifX", "EnabledNum" }, new object[] { 250, (short)1 }));
            Assert.True(pn.ValidatePropertyValue(true, () => pn.Name, "PN2"));

            Assert.True(drv.GetChannelList());
            CHFBChannel_DP_CIFX_CIF50 dp2 = (CHFBChannel_DP_CIFX_CIF50)drv.ChannelList[0];
            Assert.Equal("Press line", dp2.Description);
            Assert.Equal(CHFBChannel_DP_CIFX_CIF50.BoardDPCifX_t.CIF1, dp2.BoardDPCifX);
            Assert.Equal(250, dp2.TmoDPCifX);
            Assert.Equal((short)1, dp2.EnabledNum);
            Assert.Equal("PN2", drv.ChannelList[1].Name);
            Assert.Equal(CHFBChannel.CommWay_t.PROFINET_CIFX, drv.ChannelList[1].CommWay);

            // Driver options: written to the driver, changed locally, read back.
            Assert.True(drv.ValidatePropertyValue(true, () => drv.DataBlockGapMax, (short)12));
            Assert.True(drv.ValidatePropertyValue(true, () => drv.LogFilePath, "/var/log/velriro"));
            Assert.True(drv.SetPropertyValue(() => drv.DataBlockGapMax, (short)0));
            Assert.True(drv.GetPropertyValues("Options"));
            Assert.Equal((short)12, drv.DataBlockGapMax);
            Assert.Equal("/var/log/velriro", drv.LogFilePath);

            // Derived values and the licence
            Assert.True(drv.GetPropertyValues("Configuration"));
            Assert.Equal("VelriRo", drv.Name);
            CHFBDevice dev = AddDevice(dp2);
            AddBlock(dev, CHFBDataBlockPhys.MemArea_t.DB, "1.0", 10, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_INT_NUM);
            Assert.True(drv.GetPropertyValues("Statistics"));
            Assert.Equal(2, drv.ChannelCount);
            Assert.Equal(1, drv.DeviceCount);
            Assert.Equal(1, drv.DataBlockCount);
            Assert.Equal(10, drv.DataBlockLength);
            Assert.Equal("No licence", drv.LicenseInfo);
            Assert.True(dp2.GetPropertyValues("OnlineState"));
            Assert.Equal((short)0, dp2.LicensedNum);
            Assert.Equal("PROFIBUS DP", dp2.CommWayName);
        }

        [Fact]
        public void Properties_NameTooLongOrUsed_Refused()
        {
            CHFBChannel a = AddChannel(CHFBChannel.CommWay_t.DP_CIFX_CIF50);
            CHFBChannel b = AddChannel(CHFBChannel.CommWay_t.DP_CIFX_CIF50);
            CHFBDevice dev = AddDevice(a);
            CHFBDataBlockPhys blk = AddBlock(dev, CHFBDataBlockPhys.MemArea_t.DB, "1.0", 2, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_BYTE_NUM);
            string aName = a.Name;

            Assert.False(a.ValidatePropertyValue(true, () => a.Name, "ABCDEFGHIJKLM"));
            Assert.Equal(aName, a.Name);
            CHFBObjectBase.CHFBPropertyError e = OnlyError(a);
            Assert.Equal(("Name", NameTooLong, "ABCDEFGHIJKLM;12"), (e.PropertyName, e.Error, e.ParameterString));

            Assert.False(b.ValidatePropertyValue(true, () => b.Name, aName));
            e = OnlyError(b);
            Assert.Equal(("Name", NameInUse, aName), (e.PropertyName, e.Error, e.ParameterString));

            // Names are unique across the whole tree, and a data block may have 20 characters.
            Assert.False(dev.ValidatePropertyValue(true, () => dev.Name, aName));
            Assert.Equal(NameInUse, OnlyError(dev).Error);
            Assert.True(blk.ValidatePropertyValue(true, () => blk.Name, "B2345678901234567890"));
            Assert.False(blk.ValidatePropertyValue(true, () => blk.Name, "B23456789012345678901"));
            Assert.Equal(NameTooLong, OnlyError(blk).Error);

            Assert.Equal(new[] { aName, b.Name }, ChannelNames());
        }

        [Fact]
        public void DataBlocks_OverlappingAddressRefused()
        {
            CHFBDevice dev = AddDevice(AddChannel(CHFBChannel.CommWay_t.DP_CIFX_CIF50));
            CHFBDataBlockPhys b1 = AddBlock(dev, CHFBDataBlockPhys.MemArea_t.DB, "10.0", 8, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_INT_NUM);
            CHFBDataBlockPhys b2 = AddBlock(dev, CHFBDataBlockPhys.MemArea_t.DB, "11.0", 8, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_INT_NUM);
            Assert.True(b1.GetPropertyValues("Configuration"));
            Assert.Equal("10.15", b1.EndAddress);

            Assert.False(b2.ValidatePropertyValue(true, () => b2.StartAddress, "10.14"));
            Assert.Equal(AddressOverlap, b2.Last_COM_HResult);
            Assert.True(b2.ValidatePropertyValue(true, () => b2.StartAddress, "10.16"));
            Assert.False(b1.ValidatePropertyValue(true, () => b1.Length, 9));
            Assert.Equal(AddressOverlap, b1.Last_COM_HResult);
            // A Byte block keeps its 16 bytes as 16 elements.
            Assert.True(b1.ValidatePropertyValue(true, () => b1.DataTypeNum, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_BYTE_NUM));
            Assert.True(b1.GetPropertyValues("Configuration"));
            Assert.Equal((16, "10.15"), (b1.Length, b1.EndAddress));
        }

        // ==== Files =======================================================================

        [Fact]
        public void Files_SaveAsNewOpen_RoundTrip_MissingOrCorruptRefused()
        {
            Assert.Equal(true, drv.FileSaved);
            CHFBChannel dp = AddChannel(CHFBChannel.CommWay_t.DP_CIFX_CIF50);
            AddChannel(CHFBChannel.CommWay_t.ETHERCAT_CIFX);
            Assert.True(dp.ValidatePropertyValue(true, () => dp.Description, "Saved & <restored>"));
            CHFBDevice dev = AddDevice(dp);
            AddBlock(dev, CHFBDataBlockPhys.MemArea_t.eByte, "3.4", 6, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_WORD_NUM);
            Assert.Equal(false, drv.FileSaved);
            string[] names = ChannelNames();

            string file = Path.Combine(dir, "plant.cfg");
            drv.SaveConfigurationAsOnline(file);
            Assert.Equal(true, drv.FileSaved);
            Assert.Equal(file, drv.FullConfigurationFileName);

            drv.NewConfigurationOnline();
            Assert.Empty(ChannelNames());
            Assert.Equal("", drv.FullConfigurationFileName);

            drv.OpenConfigurationFile(file);
            Assert.Equal(file, drv.FullConfigurationFileName);
            Assert.Equal(true, drv.FileSaved);
            Assert.Equal(names, ChannelNames());
            Assert.Equal(new uint[] { 1000000, 2000000 }, drv.ChannelList.Select(c => c.DrvObjectID));
            CHFBChannel dp2 = drv.ChannelList[0];
            Assert.Equal("Saved & <restored>", dp2.Description);
            Assert.True(dp2.GetDeviceList());
            CHFBDevice dev2 = Assert.Single(dp2.DeviceList);
            Assert.Equal((dev.Name, 1010000u), (dev2.Name, dev2.DrvObjectID));
            Assert.True(dev2.GetDataBlockList());
            CHFBDataBlockPhys blk = (CHFBDataBlockPhys)Assert.Single(dev2.DataBlockList);
            Assert.Equal((CHFBDataBlockPhys.MemArea_t.eByte, "3.4", "3.15", 6), (blk.MemArea, blk.StartAddress, blk.EndAddress, blk.Length));

            // A change clears FileSaved; FileSave writes to the same file again.
            Assert.True(blk.ValidatePropertyValue(true, () => blk.Length, 2));
            Assert.Equal(false, drv.FileSaved);
            Assert.Equal(0, drv.SaveConfigurationOnline());
            Assert.Equal(true, drv.FileSaved);
            Assert.Contains("value name=\"Length\">2<", File.ReadAllText(file).Replace("Value", "value"));

            // A missing or corrupt file is refused and leaves the configuration as it is.
            Sink sink = new Sink();
            uint cookie;
            drv.ConnectLogViewer(sink, out cookie);
            string corrupt = Path.Combine(dir, "corrupt.cfg");
            File.WriteAllText(corrupt, File.ReadAllText(file).Replace("id=\"1010000\"", "id=\"1010001\""));
            drv.OpenConfigurationFile(Path.Combine(dir, "nothere.cfg"));
            drv.OpenConfigurationFile(corrupt);
            File.WriteAllText(corrupt, "no xml");
            drv.OpenConfigurationFile(corrupt);
            Assert.Equal(3, sink.Lines.Count(l => l.StartsWith("2;0;The configuration file")));
            Assert.Equal(2, sink.Lines.Count(l => l.StartsWith("2;0;") && l.Contains("is corrupt")));
            Assert.Equal(file, drv.FullConfigurationFileName);
            Assert.Equal(names, ChannelNames());
            drv.DisconnectLogViewer(cookie);
        }

        [Fact]
        public void Options_PersistedAndReadBack()
        {
            Assert.True(drv.ValidatePropertyValue(true, () => drv.DataBlockGapMax, (short)7));
            Assert.True(drv.ValidatePropertyValue(true, () => drv.LogFilePath, "/tmp/a b;c=d"));
            drv.CurrentDefaultConfigFileName = "line4.cfg";
            Assert.False(drv.SortChannels(new[] { "NOSUCH" }));
            drv.SetOptionValues("");
            Assert.Equal(0, drv.Last_COM_HResult);
            Assert.Contains("DataBlockGapMax=7", File.ReadAllLines(Path.Combine(dir, "options.txt")));

            // A changed value is replaced by the persisted one when the options are read.
            Assert.True(drv.ValidatePropertyValue(true, () => drv.DataBlockGapMax, (short)99));
            drv.GetOptionValues("");
            Assert.True(drv.GetPropertyValues("Options"));
            Assert.Equal((short)7, drv.DataBlockGapMax);

            // A new driver starts with the persisted options.
            CHFBDrv second = NewDriver();
            Assert.True(second.GetPropertyValues("Options"));
            Assert.Equal(((short)7, "/tmp/a b;c=d", "line4.cfg"), (second.DataBlockGapMax, second.LogFilePath, second.DefaultConfigFileName));
            Assert.Equal("line4.cfg", second.CurrentDefaultConfigFileName);
            second.CurrentDefaultConfigFilePath = dir;
            Assert.Equal(dir, second.CurrentDefaultConfigFilePath);
            // FileSave without a file name uses the default path and name.
            Assert.Equal(0, second.SaveConfigurationOnline());
            Assert.Equal(Path.Combine(dir, "line4.cfg"), second.FullConfigurationFileName);
            Assert.True(File.Exists(Path.Combine(dir, "line4.cfg")));
        }

        // ==== Start / Stop ================================================================

        [Fact]
        public void StartStop_RunningStateAndStatistics()
        {
            CHFBChannel ch = AddChannel(CHFBChannel.CommWay_t.DP_CIFX_CIF50);
            CHFBDevice dev = AddDevice(ch);
            CHFBDataBlockPhys b1 = AddBlock(dev, CHFBDataBlockPhys.MemArea_t.DB, "1.0", 4, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_INT_NUM);
            AddBlock(dev, CHFBDataBlockPhys.MemArea_t.DB, "2.0", 4, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_INT_NUM);
            foreach (CHFBObjectBase o in new CHFBObjectBase[] { ch, dev }.Concat(dev.DataBlockList))
                Assert.True(o.SetSinglePropertyValueAtVelriRo("EnabledNum", (short)1));

            Assert.Equal(false, drv.IsStarted);
            Assert.True(b1.GetPropertyValues("OnlineState"));
            Assert.Equal("Bad, Out of service", b1.QualityString);

            Assert.True(drv.StartDriver());
            Assert.Equal(true, drv.IsStarted);
            Thread.Sleep(1100);
            Assert.True(b1.GetPropertyValues("OnlineState"));
            Assert.Equal("Bad, Comm failure", b1.QualityString);
            Assert.True(drv.GetPropertyValues("Statistics"));
            Assert.Equal("Running without licence", drv.RuntimeModeStr);
            Assert.True(ch.GetPropertyValues("Statistics"));
            Assert.True(ch.MsgErrorCount >= 2, "two enabled blocks, refused once a second each");
            Assert.Equal(0, ch.MsgTransmitCount);

            Assert.True(drv.StopDriver());
            Assert.Equal(false, drv.IsStarted);
            Assert.True(ch.ResetPropertyValues("Statistics"));
            Assert.True(ch.GetPropertyValues("Statistics"));
            Assert.Equal(0, ch.MsgErrorCount);
            Assert.True(drv.GetPropertyValues("Statistics"));
            Assert.Equal("Stopped", drv.RuntimeModeStr);
        }

        // ==== Symbol table addresses =======================================================

        [Fact]
        public void Addresses_ParseAndFormatAreInverse()
        {
            CHFBDevice dev = AddDevice(AddChannel(CHFBChannel.CommWay_t.DP_CIFX_CIF50));
            CHFBDataBlockPhys db = AddBlock(dev, CHFBDataBlockPhys.MemArea_t.DB, "10.0", 8, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_INT_NUM);
            CHFBDataBlockPhys eb = AddBlock(dev, CHFBDataBlockPhys.MemArea_t.eByte, "0", 6, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_BYTE_NUM);

            var cases = new[]
            {
                new { Mem = CHFBDataBlockPhys.MemArea_t.DB, Ob = 10u, Byte = 12u, Bit = 0u, Type = 513u, Sc = 1u, Min = -10, Max = 100, Hwo = 0u, Arr = 0u, Str = 0u,
                      Text = dev.Name + ":DB#10,12.0,Int,SC=Lin,EGU=-10..100", Block = db },
                new { Mem = CHFBDataBlockPhys.MemArea_t.eByte, Ob = 0u, Byte = 2u, Bit = 5u, Type = 516u, Sc = 0u, Min = 0, Max = 0, Hwo = 3u, Arr = 0u, Str = 0u,
                      Text = dev.Name + ":eByte,2.5,Bool,HWO=3", Block = eb },
                new { Mem = CHFBDataBlockPhys.MemArea_t.eByte, Ob = 0u, Byte = 1u, Bit = 0u, Type = 266u, Sc = 0u, Min = 0, Max = 0, Hwo = 0u, Arr = 4u, Str = 0u,
                      Text = dev.Name + ":eByte,1.0,Array[0..3] of Byte", Block = eb },
                new { Mem = CHFBDataBlockPhys.MemArea_t.DB, Ob = 10u, Byte = 0u, Bit = 0u, Type = 512u, Sc = 0u, Min = 0, Max = 0, Hwo = 0u, Arr = 0u, Str = 8u,
                      Text = dev.Name + ":DB#10,0.0,String[8]", Block = db },
            };
            foreach (var c in cases)
            {
                uint dbHandle = 0;
                string text = null;
                Assert.True(drv.FormatAddressString((uint)dev.Handle, (uint)c.Mem, c.Ob, c.Byte, c.Bit, c.Type, c.Sc, c.Min, c.Max, c.Hwo, c.Arr, c.Str, 0, ref dbHandle, ref text), drv.LastErrorString);
                Assert.Equal(c.Text, text);
                Assert.Equal((uint)c.Block.Handle, dbHandle);

                uint devH = 0, dbH = 0, mem = 0, ob = 0, byteIdx = 0, bit = 0, type = 0, sc = 0, hwo = 0, arr = 0, str = 0, reserve = 0, memBlock = 0;
                int min = 0, max = 0;
                bool licensed = true;
                Assert.True(drv.ParseAddressString(text, ref devH, ref dbH, ref mem, ref ob, ref byteIdx, ref bit, ref type, ref sc, ref min, ref max,
                                                   ref hwo, ref arr, ref str, ref reserve, ref memBlock, ref licensed), drv.LastErrorString);
                Assert.Equal(((uint)dev.Handle, dbHandle, (uint)c.Mem, c.Ob, c.Byte, c.Bit, c.Type, c.Sc, c.Min, c.Max),
                             (devH, dbH, mem, ob, byteIdx & 0xFFFF, bit & 0xFFFF, type, sc, min, max));
                Assert.Equal((c.Hwo, c.Arr, c.Str, c.Block.DrvObjectID - dev.DrvObjectID, false), (hwo, arr, str, memBlock, licensed));
                Assert.Equal(c.Block == db ? 15u : 5u, byteIdx >> 16);
                Assert.Equal(7u, bit >> 16);
            }

            uint h = 0, x = 0;
            int i = 0;
            bool l = false;
            Assert.False(drv.ParseAddressString(dev.Name + ":DB#10,12.9,Int", ref h, ref h, ref h, ref h, ref h, ref h, ref h, ref h, ref i, ref i, ref h, ref h, ref h, ref h, ref h, ref l));
            Assert.Equal(AddressSyntax, drv.Last_COM_HResult);
            Assert.False(drv.ParseAddressString(dev.Name + ":DB#11,0.0,Int", ref h, ref h, ref h, ref h, ref h, ref h, ref h, ref h, ref i, ref i, ref h, ref h, ref h, ref h, ref h, ref l));
            Assert.Equal(AddressNotCovered, drv.Last_COM_HResult);
            string s = null;
            Assert.False(drv.FormatAddressString((uint)dev.Handle, (uint)CHFBDataBlockPhys.MemArea_t.eByte, 0, 6, 0, 513, 0, 0, 0, 0, 0, 0, 0, ref x, ref s));
            Assert.Equal(AddressNotCovered, drv.Last_COM_HResult);

            List<string> conds = null;
            Assert.True(drv.GetSigCondsForDataType(513, ref conds));
            Assert.Equal(new[] { "None", "Lin", "Sqrt" }, conds);
            Assert.True(drv.GetSigCondsForDataType(516, ref conds));
            Assert.Equal(new[] { "None", "Inv" }, conds);
            Assert.False(drv.GetSigCondsForDataType(999, ref conds));
            Assert.Equal(UnknownDataType, drv.Last_COM_HResult);
        }

        // ==== Unknown handles ==============================================================

        [Fact]
        public void UnknownHandle_IsRefusedWithInvalidArg()
        {
            CHFBChannel real = AddChannel(CHFBChannel.CommWay_t.DP_CIFX_CIF50);
            CHFBChannel ghost = new CHFBChannel_DP_CIFX_CIF50(drv, 4711);
            Assert.False(ghost.GetPropertyValues("Configuration"));
            Assert.Equal(E_INVALIDARG, ghost.Last_COM_HResult);
            Assert.False(drv.RemoveChannel(ghost));
            Assert.Equal(E_INVALIDARG, drv.Last_COM_HResult);
            Assert.False(drv.MoveChannel(ghost.Handle, true, real.Handle));
            Assert.Equal(E_INVALIDARG, drv.Last_COM_HResult);
            Assert.False(ghost.AddDevice(CHFBObjectBase.Add_Positions.end, 0));
            Assert.Equal(E_INVALIDARG, ghost.Last_COM_HResult);
            Assert.Equal(new[] { real.Name }, ChannelNames());
        }
    }
}

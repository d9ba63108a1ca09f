using System.Collections.Generic;
using System.Linq;
using IxroTra;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Channels, devices and data blocks as the program works on them (issue 4), through CHFBDrv
    /// and the driver stand-in. Each test starts from a new, empty configuration.
    /// </summary>
    [Collection("IxroTra driver")]
    public class ObjectModelTests
    {
        const int E_INVALIDARG = unchecked((int)0x80070057);
        const int ADDRESS_OVERLAP = unchecked((int)0xC103030E);

        static CHFBDrv NewDriver()
        {
            var drv = new CHFBDrv();
            Assert.Equal(0, drv.Initialize());
            drv.NewConfigurationOnline();
            Assert.True(drv.GetChannelList());
            Assert.Empty(drv.ChannelList);
            return drv;
        }

        static CHFBChannel AddChannel(CHFBDrv drv, CHFBChannel.CommWay_t commWay)
        {
            Assert.True(drv.AddChannel(commWay, CHFBObjectBase.Add_Positions.end, 0));
            return drv.ChannelList.Last();
        }

        static CHFBDevice AddDevice(CHFBChannel channel)
        {
            Assert.True(channel.AddDevice(CHFBObjectBase.Add_Positions.end, 0));
            return channel.DeviceList.Last();
        }

        static CHFBDataBlockPhys AddDataBlock(CHFBDevice device)
        {
            Assert.True(device.AddDataBlock(CHFBObjectBase.Add_Positions.end, 0));
            return (CHFBDataBlockPhys)device.DataBlockList.Last();
        }

        static int[] Handles(IEnumerable<CHFBObjectBase> objects)
        {
            return objects.Select(o => o.Handle).ToArray();
        }

        [Fact]
        public void DriverName_IsOneValueUnderBothNames()
        {
            CHFBDrv drv = NewDriver();
            Assert.True(drv.GetPropertyValues("Configuration"));
            Assert.False(string.IsNullOrEmpty(drv.Name));
            Assert.Equal(drv.Name, ((CHFBObjectBase)drv).Name);
        }

        [Fact]
        public void EveryCategoryTheProgramReads_IsServedForChannelsDevicesAndDataBlocks()
        {
            CHFBDrv drv = NewDriver();
            CHFBChannel channel = AddChannel(drv, CHFBChannel.CommWay_t.FDL_CIFX);
            CHFBDevice device = AddDevice(channel);
            CHFBDataBlock block = AddDataBlock(device);

            foreach (CHFBObjectBase o in new CHFBObjectBase[] { channel, device, block })
            {
                foreach (string category in new[] { "Configuration", "Statistics", "OnlineState" })
                {
                    Assert.True(o.GetPropertyValues(category), o.GetType().Name + " " + category + ": " + o.LastErrorString);
                    Assert.Empty(o.PropertiesWithErrors);
                }
                Assert.True(o.ResetPropertyValues("Statistics"), o.GetType().Name + ": " + o.LastErrorString);
            }
            Assert.True(block.GetPropertyValues("AccessBitmap"));
            Assert.NotNull(((CHFBDataBlockPhys)block).AccessBitmapBytes);
            Assert.Equal(0, channel.LicensedNum);
        }

        [Fact]
        public void DeviceAndDataBlockLists_AreLoadedWithTheSubclassOfTheCommunicationWay()
        {
            CHFBDrv drv = NewDriver();
            CHFBChannel fms = AddChannel(drv, CHFBChannel.CommWay_t.FMS_CIF_50);
            CHFBChannel fdl = AddChannel(drv, CHFBChannel.CommWay_t.eFDL_State);
            CHFBChannel dp = AddChannel(drv, CHFBChannel.CommWay_t.DP_CIFX_CIF50);
            CHFBChannel tcp = AddChannel(drv, CHFBChannel.CommWay_t.ETH_TCP);
            Assert.IsType<CHFBChannel_FMS_CIF_50>(fms);
            Assert.IsType<CHFBChannel_FDL_CIFX>(fdl);
            Assert.IsType<CHFBChannel_DP_CIFX_CIF50>(dp);
            Assert.IsType<CHFBChannel>(tcp);

            foreach (CHFBChannel channel in new[] { fms, fdl, dp, tcp })
            {
                AddDevice(channel);
                AddDevice(channel);
            }
            Assert.True(fms.GetDeviceList() && fdl.GetDeviceList() && dp.GetDeviceList() && tcp.GetDeviceList());
            Assert.All(fms.DeviceList, d => Assert.IsType<CHFBDevice_FMS_CIF50>(d));
            Assert.All(fdl.DeviceList, d => Assert.IsType<CHFBDevice_FDL_CIFX>(d));
            Assert.All(dp.DeviceList, d => Assert.IsType<CHFBDevice_DP_CIFX_CIF50>(d));
            Assert.All(tcp.DeviceList, d => Assert.IsType<CHFBDevice>(d));
            Assert.True(fdl.DeviceList[0].HasBackupParams);
            Assert.False(tcp.DeviceList[0].HasBackupParams);

            CHFBDevice device = dp.DeviceList[1];
            AddDataBlock(device);
            AddDataBlock(device);
            Assert.True(device.GetDataBlockList());
            Assert.Equal(2, device.DataBlockList.Count);

            // IDs follow channel n*1 000 000, device + k*10 000, block + m; all are in the
            // driver's ID and name dictionaries with their parents.
            CHFBDrv.ObjectIdEntry idEntry;
            CHFBDrv.ObjectNameEntry nameEntry;
            Assert.Equal(dp.DrvObjectID, device.DrvObjectID / CHFBObjectBase.OBJ_ID_INCREMENT_CHANNEL * CHFBObjectBase.OBJ_ID_INCREMENT_CHANNEL);
            Assert.True(drv.ObjectIdDictionary.TryGetValue(device.DrvObjectID, out idEntry));
            Assert.Equal(CHFBDrv.ObjectTypes_t.device, idEntry.ownType);
            Assert.True(drv.ObjectNameDictionary.TryGetValue(device.Name, out nameEntry));
            Assert.Equal(dp.Name, nameEntry.parentName);
            foreach (CHFBDataBlock block in device.DataBlockList)
            {
                Assert.IsType<CHFBDataBlockPhys>(block);
                Assert.Same(device, block.Device);
                Assert.Equal(device.DrvObjectID, block.DrvObjectID / CHFBObjectBase.OBJ_ID_INCREMENT_DEVICE * CHFBObjectBase.OBJ_ID_INCREMENT_DEVICE);
                Assert.True(drv.ObjectIdDictionary.TryGetValue(block.DrvObjectID, out idEntry));
                Assert.Equal(CHFBDrv.ObjectTypes_t.datablock, idEntry.ownType);
                Assert.True(drv.ObjectNameDictionary.TryGetValue(block.Name, out nameEntry));
                Assert.Equal(device.Name, nameEntry.parentName);
            }

            // A reload keeps the device's data blocks and Tag.
            device.Tag = "form";
            Assert.True(dp.GetDeviceList());
            Assert.Equal("form", dp.DeviceList[1].Tag);
            Assert.Same(device.DataBlockList, dp.DeviceList[1].DataBlockList);
        }

        [Fact]
        public void AddDevice_AtTheEndAboveAndBelow_ReloadsTheListAndTellsTheNeighbours()
        {
            CHFBDrv drv = NewDriver();
            CHFBChannel channel = AddChannel(drv, CHFBChannel.CommWay_t.ePN_IO_State);
            var events = new List<ObjectListChangedEventArgs>();
            channel.ObjectListChanged += (s, e) => { events.Add(e); return true; };

            CHFBDevice a = AddDevice(channel);
            CHFBDevice b = AddDevice(channel);
            Assert.True(channel.AddDevice(CHFBObjectBase.Add_Positions.above, b.Handle));
            CHFBDevice c = channel.DeviceList[1];
            Assert.True(channel.AddDevice(CHFBObjectBase.Add_Positions.below, a.Handle));
            CHFBDevice d = channel.DeviceList[1];

            Assert.Equal(new[] { a.Handle, d.Handle, c.Handle, b.Handle }, Handles(channel.DeviceList));
            Assert.All(channel.DeviceList, x => Assert.IsType<CHFBDevice_PROFINET_CIFX>(x));
            Assert.Equal(4, events.Count);
            ObjectListChangedEventArgs last = events.Last();
            Assert.Equal(ObjectListChangedEventArgs.Action.Add, last.ListOperation);
            Assert.Equal(d.DrvObjectID, last.ObjectID);
            Assert.Equal(a.DrvObjectID, last.PreviousObjectID);
            Assert.Equal(c.DrvObjectID, last.NextObjectID);

            // A target the driver does not know leaves the call false with the driver's code.
            Assert.False(channel.AddDevice(CHFBObjectBase.Add_Positions.above, 987654));
            Assert.Equal(E_INVALIDARG, channel.Last_COM_HResult);
        }

        [Fact]
        public void Devices_RemoveDuplicateMoveAndSort()
        {
            CHFBDrv drv = NewDriver();
            CHFBChannel channel = AddChannel(drv, CHFBChannel.CommWay_t.eEC_MS_State);
            CHFBDevice a = AddDevice(channel), b = AddDevice(channel), c = AddDevice(channel);
            AddDataBlock(a);
            AddDataBlock(a);

            // Remove: gone from the driver and from both dictionaries.
            Assert.True(channel.RemoveDevice(b));
            Assert.False(drv.ObjectNameDictionary.ContainsKey(b.Name));
            Assert.False(drv.ObjectIdDictionary.ContainsKey(b.DrvObjectID));
            Assert.True(channel.GetDeviceList());
            Assert.Equal(new[] { a.Handle, c.Handle }, Handles(channel.DeviceList));
            Assert.False(channel.RemoveDevice(b));
            Assert.Equal(E_INVALIDARG, channel.Last_COM_HResult);

            // Duplicate with children: the copy follows its source and has its data blocks.
            Assert.True(channel.DuplicateDevice(a, true));
            Assert.Equal(3, channel.DeviceList.Count);
            CHFBDevice copy = channel.DeviceList[1];
            Assert.NotEqual(a.Handle, copy.Handle);
            Assert.NotEqual(a.Name, copy.Name);
            Assert.True(copy.GetDataBlockList());
            Assert.Equal(2, copy.DataBlockList.Count);
            Assert.Equal(c.Handle, channel.DeviceList[2].Handle);

            // Move: c before a.
            Assert.True(channel.MoveDevice(c.Handle, true, a.Handle));
            Assert.True(channel.GetDeviceList());
            Assert.Equal(new[] { c.Handle, a.Handle, copy.Handle }, Handles(channel.DeviceList));

            // Sort: to the order of the names given; a list that is not the children is refused.
            string[] names = { copy.Name, a.Name, c.Name };
            Assert.True(channel.SortDevices(names));
            Assert.Equal(names, channel.DeviceList.Select(x => x.Name).ToArray());
            Assert.False(channel.SortDevices(new[] { a.Name, c.Name }));
            Assert.NotEqual(0, channel.Last_COM_HResult);
            Assert.True(channel.GetDeviceList());
            Assert.Equal(names, channel.DeviceList.Select(x => x.Name).ToArray());
        }

        [Fact]
        public void DataBlocks_AddRemoveDuplicateMoveSortAndFindByHandle()
        {
            CHFBDrv drv = NewDriver();
            CHFBDevice device = AddDevice(AddChannel(drv, CHFBChannel.CommWay_t.ETH_TCP));
            var events = new List<ObjectListChangedEventArgs>();
            device.ObjectListChanged += (s, e) => { events.Add(e); return true; };

            CHFBDataBlock a = AddDataBlock(device), b = AddDataBlock(device);
            Assert.True(device.AddDataBlock(CHFBObjectBase.Add_Positions.above, a.Handle));
            CHFBDataBlock c = device.DataBlockList[0];
            Assert.True(device.AddDataBlock(CHFBObjectBase.Add_Positions.below, a.Handle));
            CHFBDataBlock d = device.DataBlockList[2];
            Assert.Equal(new[] { c.Handle, a.Handle, d.Handle, b.Handle }, Handles(device.DataBlockList));
            Assert.Equal(d.DrvObjectID, events.Last().ObjectID);
            Assert.Equal(a.DrvObjectID, events.Last().PreviousObjectID);
            Assert.Equal(b.DrvObjectID, events.Last().NextObjectID);

            // Find by handle: the block of the list, or null when the device has none.
            CHFBDataBlock found = null;
            Assert.True(device.GetDataBlockByHandle((uint)d.Handle, ref found));
            Assert.Same(device.DataBlockList[2], found);
            Assert.True(device.GetDataBlockByHandle(123456u, ref found));
            Assert.Null(found);

            Assert.True(device.RemoveDataBlock(d));
            Assert.False(drv.ObjectIdDictionary.ContainsKey(d.DrvObjectID));
            Assert.Equal(ObjectListChangedEventArgs.Action.Remove, events.Last().ListOperation);
            Assert.True(device.GetDataBlockList());
            Assert.Equal(new[] { c.Handle, a.Handle, b.Handle }, Handles(device.DataBlockList));

            Assert.True(device.DuplicateDataBlock(c));
            CHFBDataBlock copy = device.DataBlockList[1];
            Assert.Equal(4, device.DataBlockList.Count);
            Assert.NotEqual(c.Name, copy.Name);

            Assert.True(device.MoveDataBlock(b.Handle, true, c.Handle));
            Assert.True(device.GetDataBlockList());
            Assert.Equal(new[] { b.Handle, c.Handle, copy.Handle, a.Handle }, Handles(device.DataBlockList));

            string[] names = device.DataBlockList.Select(x => x.Name).Reverse().ToArray();
            Assert.True(device.SortDataBlocks(names));
            Assert.Equal(names, device.DataBlockList.Select(x => x.Name).ToArray());
            Assert.Equal(ObjectListChangedEventArgs.Action.Resort, events.Last().ListOperation);
            Assert.False(device.SortDataBlocks(names.Concat(new[] { "NOBLOCK" }).ToArray()));
            Assert.NotEqual(0, device.Last_COM_HResult);
        }

        [Fact]
        public void DataBlockAddresses_EndFollowsStartLengthAndType_AndAnOverlapIsRefused()
        {
            CHFBDrv drv = NewDriver();
            CHFBDevice device = AddDevice(AddChannel(drv, CHFBChannel.CommWay_t.ETH_TCP));
            CHFBDataBlockPhys first = AddDataBlock(device), second = AddDataBlock(device);

            Assert.True(first.ValidatePropertyValue(true, () => first.MemArea, CHFBDataBlockPhys.MemArea_t.eByte));
            Assert.True(first.ValidatePropertyValue(true, () => first.DataTypeNum, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_BYTE_NUM));
            Assert.True(first.ValidatePropertyValue(true, () => first.StartAddress, "12.4"));
            Assert.Equal(12, first.DB_or_OB_Number);
            Assert.Equal(4, first.StartIndex);
            Assert.True(first.ValidatePropertyValue(true, () => first.Length, 10));
            Assert.True(first.GetPropertyValue(() => first.EndAddress));
            Assert.Equal("12.13", first.EndAddress);
            Assert.Equal(13, first.EndIndex);

            // Ten words take twenty bytes.
            Assert.True(second.ValidatePropertyValue(true, () => second.MemArea, CHFBDataBlockPhys.MemArea_t.eByte));
            Assert.True(second.ValidatePropertyValue(true, () => second.DataTypeNum, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_WORD_NUM));
            Assert.True(second.ValidatePropertyValue(true, () => second.StartAddress, "12.14"));
            Assert.True(second.ValidatePropertyValue(true, () => second.Length, 10));
            Assert.True(second.GetPropertyValue(() => second.EndAddress));
            Assert.Equal(33, second.EndIndex);

            // Moving the second block into the first one is refused; the block keeps its start.
            Assert.False(second.ValidatePropertyValue(true, () => second.StartAddress, "12.10"));
            Assert.Equal(ADDRESS_OVERLAP, second.Last_COM_HResult);
            Assert.Equal(14, second.StartIndex);
            Assert.True(device.GetDataBlockList());
            var reread = (CHFBDataBlockPhys)device.DataBlockList[1];
            Assert.Equal("12.14", reread.StartAddress);
            Assert.Equal("12.33", reread.EndAddress);
            Assert.Equal(33, reread.EndIndex);
            Assert.Equal(CHFBDataBlockPhys.MemArea_t.eByte, reread.MemArea);
        }
    }
}

/*
 * Works on CHFBDrv and its channel, device and data-block objects directly, without the form. It
 * checks property categories, the subclass chosen for each communication way, ID numbering,
 * dictionary bookkeeping and data-block address parsing. The helpers below assert every step, so a
 * failure names the step that broke. Each helper returns the last list entry, which is correct
 * only because it adds at Add_Positions.end. The class shares the driver collection, so these
 * tests never run in parallel with the other driver tests.
 */
using System.Linq;
using IxroTra;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Channels, devices and data blocks as the program works on them, through CHFBDrv and the
    /// driver stand-in. Each test starts from a new, empty configuration.
    /// </summary>
    [Collection("IxroTra driver")]
    public class ObjectModelTests
    {
        static CHFBDrv NewDriver()
        {
            var drv = new CHFBDrv();
            // Initialize is expected to return 0 on success. The new online configuration that
            // follows must list no channels.
            Assert.Equal(0, drv.Initialize());
            drv.NewConfigurationOnline();
            Assert.True(drv.GetChannelList());
            Assert.Empty(drv.ChannelList);
            return drv;
        }

        static CHFBChannel AddChannel(CHFBDrv drv, CHFBChannel.CommWay_t commWay)
        {
            // Adding at Add_Positions.end makes the new channel the last entry of ChannelList,
            // which the return relies on.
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
            // The cast expects the driver to build data blocks as CHFBDataBlockPhys. The address
            // test needs that subclass's members.
            return (CHFBDataBlockPhys)device.DataBlockList.Last();
        }

        [Fact]
        public void EveryCategoryTheProgramReads_IsServedForChannelsDevicesAndDataBlocks()
        {
            CHFBDrv drv = NewDriver();
            CHFBChannel channel = AddChannel(drv, CHFBChannel.CommWay_t.FDL_CIFX);
            CHFBDevice device = AddDevice(channel);
            CHFBDataBlock block = AddDataBlock(device);

            // Each object must read all three categories without errors. The assertion message
            // carries the type, the category and LastErrorString.
            foreach (CHFBObjectBase o in new CHFBObjectBase[] { channel, device, block })
            {
                foreach (string category in new[] { "Configuration", "Statistics", "OnlineState" })
                {
                    Assert.True(o.GetPropertyValues(category), o.GetType().Name + " " + category + ": " + o.LastErrorString);
                    Assert.Empty(o.PropertiesWithErrors);
                }
                // Statistics must also be resettable for each of the three object kinds.
                Assert.True(o.ResetPropertyValues("Statistics"), o.GetType().Name + ": " + o.LastErrorString);
            }
            // AccessBitmap is read only for the data block and must fill AccessBitmapBytes.
            Assert.True(block.GetPropertyValues("AccessBitmap"));
            Assert.NotNull(((CHFBDataBlockPhys)block).AccessBitmapBytes);
            // The new channel is expected to report LicensedNum 0.
            Assert.Equal(0, channel.LicensedNum);
        }

        [Fact]
        public void DeviceAndDataBlockLists_AreLoadedWithTheSubclassOfTheCommunicationWay()
        {
            CHFBDrv drv = NewDriver();
            // The communication way picks the channel class. FMS_CIF_50 and DP_CIFX_CIF50 get
            // subclasses of their own, and eFDL_State gets the FDL_CIFX subclass. ETH_TCP stays
            // the base CHFBChannel.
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
            // Reloading each device list must create devices of the subclass that matches the
            // channel's subclass.
            Assert.True(fms.GetDeviceList() && fdl.GetDeviceList() && dp.GetDeviceList() && tcp.GetDeviceList());
            Assert.All(fms.DeviceList, d => Assert.IsType<CHFBDevice_FMS_CIF50>(d));
            Assert.All(fdl.DeviceList, d => Assert.IsType<CHFBDevice_FDL_CIFX>(d));
            Assert.All(dp.DeviceList, d => Assert.IsType<CHFBDevice_DP_CIFX_CIF50>(d));
            Assert.All(tcp.DeviceList, d => Assert.IsType<CHFBDevice>(d));
            // The FDL device is expected to report backup parameters and the TCP device not to.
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
            // Integer division followed by multiplication cuts an ID down to its channel part. For
            // example, with the 1 000 000 step a device ID of 3 010 000 gives 3 000 000, the
            // channel's ID.
            Assert.Equal(dp.DrvObjectID, device.DrvObjectID / CHFBObjectBase.OBJ_ID_INCREMENT_CHANNEL * CHFBObjectBase.OBJ_ID_INCREMENT_CHANNEL);
            Assert.True(drv.ObjectIdDictionary.TryGetValue(device.DrvObjectID, out idEntry));
            Assert.Equal(CHFBDrv.ObjectTypes_t.device, idEntry.ownType);
            Assert.True(drv.ObjectNameDictionary.TryGetValue(device.Name, out nameEntry));
            Assert.Equal(dp.Name, nameEntry.parentName);
            foreach (CHFBDataBlock block in device.DataBlockList)
            {
                Assert.IsType<CHFBDataBlockPhys>(block);
                Assert.Same(device, block.Device);
                // The same truncation with the 10 000 device step maps a block ID such as 3 010
                // 002 to 3 010 000, the ID of its device.
                Assert.Equal(device.DrvObjectID, block.DrvObjectID / CHFBObjectBase.OBJ_ID_INCREMENT_DEVICE * CHFBObjectBase.OBJ_ID_INCREMENT_DEVICE);
                Assert.True(drv.ObjectIdDictionary.TryGetValue(block.DrvObjectID, out idEntry));
                Assert.Equal(CHFBDrv.ObjectTypes_t.datablock, idEntry.ownType);
                Assert.True(drv.ObjectNameDictionary.TryGetValue(block.Name, out nameEntry));
                Assert.Equal(device.Name, nameEntry.parentName);
            }

            // A reload keeps the device's data blocks and Tag.
            device.Tag = "form";
            // GetDeviceList rebuilds the list. The entry at index 1 must still carry the Tag and
            // the very same DataBlockList instance, not an equal copy.
            Assert.True(dp.GetDeviceList());
            Assert.Equal("form", dp.DeviceList[1].Tag);
            Assert.Same(device.DataBlockList, dp.DeviceList[1].DataBlockList);
        }

        [Fact]
        public void DataBlockAddress_SetsTheNumberAndTheStartAndEndIndexes()
        {
            CHFBDrv drv = NewDriver();
            CHFBDevice device = AddDevice(AddChannel(drv, CHFBChannel.CommWay_t.ETH_TCP));
            CHFBDataBlockPhys block = AddDataBlock(device);

            // Memory area and data type are set before the address. The address "12.4" is then
            // split at the dot into DB/OB number 12 and start index 4.
            Assert.True(block.ValidatePropertyValue(true, () => block.MemArea, CHFBDataBlockPhys.MemArea_t.eByte));
            Assert.True(block.ValidatePropertyValue(true, () => block.DataTypeNum, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_BYTE_NUM));
            Assert.True(block.ValidatePropertyValue(true, () => block.StartAddress, "12.4"));
            Assert.Equal(12, block.DB_or_OB_Number);
            Assert.Equal(4, block.StartIndex);
            // A length of 10 bytes starting at index 4 ends at 4 + 10 - 1 = 13. EndAddress reads
            // this back as "12.13" and EndIndex as 13.
            Assert.True(block.ValidatePropertyValue(true, () => block.Length, 10));
            Assert.True(block.GetPropertyValue(() => block.EndAddress));
            Assert.Equal("12.13", block.EndAddress);
            Assert.Equal(13, block.EndIndex);
        }
    }
}

/*
 * Runs three driver-layer lookup rules as plain xUnit facts. The first is reverse lookup in
 * CBidirectionalDictionary by a value that is only equal to, and not the same object as, the
 * stored one. The second is how UpdateObjectNameInDictionary carries a rename to the parent names
 * of children. The third is the round trip through both data-type name tables. Because the class
 * joins the "IxroTra driver" collection, xUnit runs it one test after another with the other
 * driver tests and not in parallel with them.
 */
using System.Collections.Generic;
using IxroTra;
using Xunit;

namespace Tests
{
    /// <summary>
    /// IxroTra's lookup rules: value-to-key lookup with probe values, the renaming of a parent in
    /// the name dictionary, and the data-type name tables read from both sides.
    /// </summary>
    [Collection("IxroTra driver")]
    public class IxroTraRulesTests
    {
        [Fact]
        public void TryGetKey_FindsEntryByProbeValueAndKeepsAddingOrder()
        {
            // The entries go in as CH1, DEV1, DEV2, and that order matters below. Both device
            // entries name CH1 as their parent.
            var names = new CBidirectionalDictionary<string, CHFBDrv.ObjectNameEntry>()
            {
                {"CH1",  new CHFBDrv.ObjectNameEntry("CH1",  CHFBDrv.ObjectTypes_t.channel, CHFBDrv.ObjectTypes_t.driver, "")},
                {"DEV1", new CHFBDrv.ObjectNameEntry("DEV1", CHFBDrv.ObjectTypes_t.device,  CHFBDrv.ObjectTypes_t.channel, "CH1")},
                {"DEV2", new CHFBDrv.ObjectNameEntry("DEV2", CHFBDrv.ObjectTypes_t.device,  CHFBDrv.ObjectTypes_t.channel, "CH1")},
            };
            // The probe is a new object that Equals the entries by parentName alone.
            var probe = new CHFBDrv.ObjectNameEntry(string.Empty, CHFBDrv.ObjectTypes_t.device, CHFBDrv.ObjectTypes_t.channel, "CH1");

            string key;
            // Two entries, DEV1 and DEV2, equal the probe. The lookup is expected to return the
            // one added first, so the key is DEV1.
            Assert.True(names.TryGetKey(probe, out key));
            Assert.Equal("DEV1", key);
            // When no value matches, TryGetKey returns false and leaves the out key at null, the
            // default for string.
            Assert.False(names.TryGetKey(new CHFBDrv.ObjectNameEntry("", CHFBDrv.ObjectTypes_t.device, CHFBDrv.ObjectTypes_t.channel, "CH7"), out key));
            Assert.Null(key);

            // After DEV1 is removed, the same probe must find DEV2. The value side of the
            // dictionary therefore has to drop DEV1 together with its key.
            Assert.True(names.Remove("DEV1"));
            Assert.True(names.TryGetKey(probe, out key));
            Assert.Equal("DEV2", key);
            // Enumeration yields the pairs in adding order without the removed one: CH1, then
            // DEV2.
            Assert.Equal(new[] { "CH1", "DEV2" }, new List<KeyValuePair<string, CHFBDrv.ObjectNameEntry>>(names).ConvertAll(kv => kv.Key));
        }

        [Fact]
        public void RenamingAChannel_MovesItsDevicesToTheNewParentName()
        {
            var drv = new CHFBDrv();
            drv.Initialize(); // creates the dictionaries whether or not the driver is reached
            // Clear drops whatever Initialize put in, so only the four entries added below take
            // part.
            drv.ObjectNameDictionary.Clear();
            drv.AddObjectToNameDictionary("CH1", CHFBDrv.ObjectTypes_t.channel, CHFBDrv.ObjectTypes_t.driver, "");
            drv.AddObjectToNameDictionary("DEV1", CHFBDrv.ObjectTypes_t.device, CHFBDrv.ObjectTypes_t.channel, "CH1");
            drv.AddObjectToNameDictionary("DEV2", CHFBDrv.ObjectTypes_t.device, CHFBDrv.ObjectTypes_t.channel, "CH1");
            // DB1 hangs under DEV1 and is a grandchild of CH1. It checks that the rename reaches
            // only direct children.
            drv.AddObjectToNameDictionary("DB1", CHFBDrv.ObjectTypes_t.datablock, CHFBDrv.ObjectTypes_t.device, "DEV1");

            // Renaming CH1 to CH9 must rekey the channel's entry, set its ownName and rewrite
            // parentName in the entries whose parent was CH1.
            Assert.True(drv.UpdateObjectNameInDictionary(CHFBDrv.ObjectTypes_t.channel, "CH1", "CH9"));

            CHFBDrv.ObjectNameEntry entry;
            Assert.False(drv.ObjectNameDictionary.ContainsKey("CH1"));
            Assert.True(drv.ObjectNameDictionary.TryGetValue("CH9", out entry));
            Assert.Equal("CH9", entry.ownName);
            Assert.True(drv.ObjectNameDictionary.TryGetValue("DEV1", out entry));
            Assert.Equal("CH9", entry.parentName);
            Assert.True(drv.ObjectNameDictionary.TryGetValue("DEV2", out entry));
            Assert.Equal("CH9", entry.parentName);
            // DB1's parent DEV1 kept its name, so DB1's parentName stays DEV1.
            Assert.True(drv.ObjectNameDictionary.TryGetValue("DB1", out entry));
            Assert.Equal("DEV1", entry.parentName);
        }

        [Fact]
        public void DriverDataTypeTables_MapEveryNameToADistinctNumberAndBack()
        {
            // Both tables are walked. Each name is looked up to its number, and both reverse
            // lookups, TryGetKey and the indexer taking a number, must give the same name back.
            // That only holds if no two names share a number.
            foreach (var table in new[] { CHFBDrv.SingleDataType_Name2NumDictionary, CHFBDrv.ArrayDataType_Name2NumDictionary })
            {
                foreach (KeyValuePair<string, CHFBDrv.dataTypeNum_t> pair in table)
                {
                    CHFBDrv.dataTypeNum_t number;
                    string name;
                    Assert.True(table.TryGetValue(pair.Key, out number));
                    Assert.True(table.TryGetKey(number, out name));
                    Assert.Equal(pair.Key, name);
                    Assert.Equal(pair.Key, table[number]);
                }
            }
            // The flags combine with a bitwise OR: single-of together with Real forms the number
            // under which the single table holds "Real".
            Assert.Equal("Real", CHFBDrv.SingleDataType_Name2NumDictionary[CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM | CHFBDrv.dataTypeNum_t.DATA_TYPE_REAL_NUM]);
            // The same base type with the array flag is not in the single table. The number
            // indexer then throws KeyNotFoundException instead of returning a default.
            Assert.Throws<KeyNotFoundException>(() => CHFBDrv.SingleDataType_Name2NumDictionary[CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM | CHFBDrv.dataTypeNum_t.DATA_TYPE_REAL_NUM]);
        }
    }
}

// Stand-in for the driver program reached as the COM object GalvaVan.VelriRo (see VelriRo.cs):
// the symbol table's address strings and signal conditions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using IxroTra;

namespace GalvaVan
{
    public partial class VelriRo
    {
        // Address text of this driver (ParseAddressString and FormatAddressString are exact inverses):
        //   <device>:<memory area>[#<object number>],<byte>.<bit>[,<data type>][,SC=<signal condition>][,EGU=<min>..<max>][,HWO=<n>]
        // e.g. "PLC1:DB#10,12.3,Bool" or "PLC1:eByte,4.0,Array[0..9] of Int,EGU=-10..100": one ':' after the
        // device, as the symbol table puts a new device name before it.
        // The memory area is the name of CHFBDataBlockPhys.MemArea_t, the data type a name of
        // CHFBDrv's data type tables; a part that is 0 (object number, signal condition, EGU, HWO)
        // is left out, and so is data type 0 (DATA_TYPE_ASCII_NUM, internal), which a new symbol
        // has until a type is chosen. The address must lie in a data block of the device.
        const uint ArrayOf = (uint)CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM;
        const uint SingleOf = (uint)CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM;
        static readonly Regex number = new Regex(@"^(0|[1-9][0-9]*)$");
        static readonly Regex signedNumber = new Regex(@"^(0|-?[1-9][0-9]*)$");

        Type MemAreaType { get { return Schema(ClassOf(new DrvObj { Kind = Kind.DataBlock }))["MemArea"].Type; } }

        static string TypeText(uint code, uint arraySize, uint stringLen)
        {
            if (code == 0) return null;
            if (code == SingleOf)
            {
                if (stringLen == 0) throw DrvErr.Fail(DrvErr.AddressSyntax, "String[0]", "a string needs a length");
                return "String[" + stringLen + "]";
            }
            if ((code & 0xFF) != 0)
            {
                foreach (KeyValuePair<string, CHFBDrv.dataTypeNum_t> kv in CHFBDrv.SingleDataType_Name2NumDictionary)
                    if ((uint)kv.Value == code) return kv.Key;
                foreach (KeyValuePair<string, CHFBDrv.dataTypeNum_t> kv in CHFBDrv.ArrayDataType_Name2NumDictionary)
                    if ((uint)kv.Value == code)
                    {
                        if (arraySize == 0) throw DrvErr.Fail(DrvErr.AddressSyntax, kv.Key, "an array needs a size");
                        return string.Format(kv.Key, arraySize - 1);
                    }
            }
            throw DrvErr.Fail(DrvErr.UnknownDataType, code);
        }

        static uint ParseType(string text, out uint arraySize, out uint stringLen)
        {
            arraySize = stringLen = 0;
            Match m = Regex.Match(text, @"^String\[([1-9][0-9]*)\]$");
            if (m.Success && uint.TryParse(m.Groups[1].Value, out stringLen)) return SingleOf;
            foreach (KeyValuePair<string, CHFBDrv.dataTypeNum_t> kv in CHFBDrv.SingleDataType_Name2NumDictionary)
                if (((uint)kv.Value & 0xFF) != 0 && kv.Key == text) return (uint)kv.Value;
            m = Regex.Match(text, @"^Array\[0\.\.(0|[1-9][0-9]*)\] of (.+)$");
            uint last;
            if (m.Success && uint.TryParse(m.Groups[1].Value, out last) && last < uint.MaxValue)
                foreach (KeyValuePair<string, CHFBDrv.dataTypeNum_t> kv in CHFBDrv.ArrayDataType_Name2NumDictionary)
                    if (kv.Key == "Array[0..{0}] of " + m.Groups[2].Value)
                    {
                        arraySize = last + 1;
                        return (uint)kv.Value;
                    }
            throw DrvErr.Fail(DrvErr.AddressSyntax, text, "unknown data type");
        }

        /// <summary>The signal conditions the driver offers for a data type code; index 0 is none.</summary>
        static string[] SigConds(uint code)
        {
            TypeText(code, 1, 1);
            CHFBDrv.dataTypeNum_t b = (CHFBDrv.dataTypeNum_t)(code & 0xFF);
            if ((code & ArrayOf) != 0 || b == CHFBDrv.dataTypeNum_t.DATA_TYPE_ASCII_NUM || b == CHFBDrv.dataTypeNum_t.DATA_TYPE_CHAR_NUM
                || b == CHFBDrv.dataTypeNum_t.DATA_TYPE_TIME_NUM)
                return new[] { "None" };
            if (b == CHFBDrv.dataTypeNum_t.DATA_TYPE_BIT_NUM) return new[] { "None", "Inv" };
            if (b == CHFBDrv.dataTypeNum_t.DATA_TYPE_REAL_NUM || b == CHFBDrv.dataTypeNum_t.DATA_TYPE_DBL_NUM) return new[] { "None", "Lin" };
            return new[] { "None", "Lin", "Sqrt" };
        }

        /// <summary>The data block of the device whose memory area, object number and range hold the byte.</summary>
        DrvObj Covering(DrvObj dev, uint memArea, uint obNo, uint byteIndex)
        {
            return dev.Children.FirstOrDefault(b => Num(b, "MemArea") == memArea && (b.ObjNo ?? 0) == obNo
                && b.Start <= byteIndex && byteIndex <= End(b));
        }

        public void GetSigCondsForDataType(uint dataType, ref object sigConds)
        {
            try { lock (sync) sigConds = SigConds(dataType).Cast<object>().ToArray(); }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        /// <summary>Returns the address text and, in slot 13, the handle of the data block that holds it.</summary>
        public string FormatAddressString(uint deviceHandle, uint memArea, uint dbNo, uint byteIndex, uint bitNo, uint dataType, uint sigCondId,
                                          int eguMin, int eguMax, uint hwoId, uint arraySize, uint stringLen, uint reserve, ref uint dataBlockHandle)
        {
            try
            {
                lock (sync)
                {
                    DrvObj dev = Find(deviceHandle, Kind.Device);
                    object area = Enum.ToObject(MemAreaType, memArea);
                    if (!Enum.IsDefined(MemAreaType, area)) throw DrvErr.Fail(DrvErr.AddressSyntax, memArea, "unknown memory area");
                    string[] conds = SigConds(dataType);
                    if (sigCondId >= conds.Length) throw DrvErr.Fail(DrvErr.AddressSyntax, sigCondId, "no such signal condition for this data type");
                    if (bitNo > 7) throw DrvErr.Fail(DrvErr.AddressSyntax, bitNo, "the bit number lies beyond 7");
                    string text = string.Format(Inv, "{0}:{1}{2},{3}.{4}{5}", dev.Name, Enum.GetName(MemAreaType, area), dbNo == 0 ? "" : "#" + dbNo,
                                                byteIndex, bitNo, dataType == 0 ? "" : "," + TypeText(dataType, arraySize, stringLen))
                                + (sigCondId == 0 ? "" : ",SC=" + conds[sigCondId])
                                + (eguMin == 0 && eguMax == 0 ? "" : string.Format(Inv, ",EGU={0}..{1}", eguMin, eguMax))
                                + (hwoId == 0 ? "" : ",HWO=" + hwoId);
                    DrvObj block = Covering(dev, memArea, dbNo, byteIndex);
                    if (block == null) throw DrvErr.Fail(DrvErr.AddressNotCovered, dev.Name, text);
                    dataBlockHandle = (uint)block.Handle;
                    return text;
                }
            }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }

        /// <summary>
        /// The inverse of FormatAddressString. byteIndex and bitNo carry the value in the low and
        /// the highest allowed value in the high 16 bits. Returns whether the address is licensed:
        /// never.
        /// </summary>
        public bool ParseAddressString(string ioAddress, ref uint deviceHandle, ref uint dbHandle, ref uint memArea, ref uint obNo, ref uint byteIndex,
                                       ref uint bitNo, ref uint dataType, ref uint sigCondId, ref int eguMin, ref int eguMax, ref uint hwoId,
                                       ref uint arraySize, ref uint stringLen, ref uint reserve, ref uint memBlockNumber)
        {
            try
            {
                lock (sync)
                {
                    string a = ioAddress ?? "";
                    string[] parts = a.Split(new[] { ':' }, 2);
                    if (parts.Length == 2) parts = new[] { parts[0] }.Concat(parts[1].Split(',')).ToArray();
                    if (parts.Length < 3) throw DrvErr.Fail(DrvErr.AddressSyntax, a, "too few parts");
                    DrvObj dev = driver.Subtree().FirstOrDefault(x => x.Kind == Kind.Device && x.Name == parts[0]);
                    if (dev == null) throw DrvErr.Fail(DrvErr.AddressSyntax, a, "no device " + parts[0]);

                    string[] area = parts[1].Split('#');
                    if (!Enum.GetNames(MemAreaType).Contains(area[0]) || area.Length > 2
                        || (area.Length == 2 && (!number.IsMatch(area[1]) || area[1] == "0")))
                        throw DrvErr.Fail(DrvErr.AddressSyntax, a, "memory area " + parts[1]);
                    uint areaCode = Convert.ToUInt32(Enum.Parse(MemAreaType, area[0]), Inv);
                    uint ob = area.Length == 2 ? uint.Parse(area[1], Inv) : 0;

                    Match m = Regex.Match(parts[2], @"^(0|[1-9][0-9]*)\.([0-7])$");
                    uint byteNo, bit;
                    if (!m.Success || !uint.TryParse(m.Groups[1].Value, out byteNo) || !uint.TryParse(m.Groups[2].Value, out bit))
                        throw DrvErr.Fail(DrvErr.AddressSyntax, a, "byte.bit " + parts[2]);

                    uint size = 0, len = 0;
                    uint type = parts.Length == 3 ? 0 : ParseType(parts[3], out size, out len);

                    uint sc = 0, hwo = 0;
                    int min = 0, max = 0, i = Math.Min(4, parts.Length);
                    string[] conds = SigConds(type);
                    if (i < parts.Length && parts[i].StartsWith("SC="))
                    {
                        int idx = Array.IndexOf(conds, parts[i++].Substring(3));
                        if (idx <= 0) throw DrvErr.Fail(DrvErr.AddressSyntax, a, "signal condition");
                        sc = (uint)idx;
                    }
                    if (i < parts.Length && parts[i].StartsWith("EGU="))
                    {
                        string[] r = parts[i++].Substring(4).Split(new[] { ".." }, StringSplitOptions.None);
                        if (r.Length != 2 || !signedNumber.IsMatch(r[0]) || !signedNumber.IsMatch(r[1])
                            || !int.TryParse(r[0], out min) || !int.TryParse(r[1], out max) || (min == 0 && max == 0))
                            throw DrvErr.Fail(DrvErr.AddressSyntax, a, "EGU range");
                    }
                    if (i < parts.Length && parts[i].StartsWith("HWO="))
                    {
                        string h = parts[i++].Substring(4);
                        if (!number.IsMatch(h) || !uint.TryParse(h, out hwo) || hwo == 0) throw DrvErr.Fail(DrvErr.AddressSyntax, a, "HWO");
                    }
                    if (i != parts.Length) throw DrvErr.Fail(DrvErr.AddressSyntax, a, "unexpected part " + parts[i]);

                    DrvObj block = Covering(dev, areaCode, ob, byteNo);
                    if (block == null) throw DrvErr.Fail(DrvErr.AddressNotCovered, dev.Name, a);
                    long end = Math.Min(0xFFFF, End(block));

                    deviceHandle = (uint)dev.Handle;
                    dbHandle = (uint)block.Handle;
                    memArea = areaCode;
                    obNo = ob;
                    byteIndex = byteNo | ((uint)end << 16);
                    bitNo = bit | (7u << 16);
                    dataType = type;
                    sigCondId = sc;
                    eguMin = min;
                    eguMax = max;
                    hwoId = hwo;
                    arraySize = size;
                    stringLen = len;
                    reserve = 0;
                    memBlockNumber = block.Id - dev.Id;
                    return false;
                }
            }
            catch (Exception e) { throw Refuse(e); }
            finally { Flush(); }
        }
    }
}

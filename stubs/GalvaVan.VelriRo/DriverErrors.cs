// Stand-in for the driver program reached as the COM object GalvaVan.VelriRo (see VelriRo.cs):
// the driver-specific result codes it reports, all in one place.
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace GalvaVan
{
    /// <summary>
    /// Result codes of the form 0xC103xxxx. A per-property error comes back in SetPropertyData's
    /// error array together with its parameter string "{0};{1}"; a refused call is a
    /// COMException carrying the code. The text next to each code is the message meant for it.
    /// </summary>
    internal static class DrvErr
    {
        public const int E_INVALIDARG = unchecked((int)0x80070057);       // unknown handle or bad argument (system code)
        public const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200); // UnAdvise with an unknown cookie (system code)
        public const int RPC_S_SERVER_UNAVAILABLE = unchecked((int)0x800706BA); // the driver process is gone (system code)

        // Names and values (per property)
        public const int NameTooLong = unchecked((int)0xC1030101);        // "The name {0} is longer than {1} characters."
        public const int NameInUse = unchecked((int)0xC1030102);          // "The name {0} is already used by another object."
        public const int NameInvalid = unchecked((int)0xC1030103);        // "The name {0} is not valid: use letters, digits, '_' and '-' only."
        public const int TextTooLong = unchecked((int)0xC1030104);        // "The text of {0} is longer than {1} characters."
        public const int BadValue = unchecked((int)0xC1030105);           // "The value {1} is not valid for the property {0}."
        public const int ReadOnly = unchecked((int)0xC1030106);           // "The property {0} cannot be written."
        public const int UnknownProperty = unchecked((int)0xC1030107);    // "The object {1} has no property {0}."

        // Object tree (whole call)
        public const int NotAPermutation = unchecked((int)0xC1030201);    // "The names given are not the children of {0}: {1}."
        public const int NoFreeId = unchecked((int)0xC1030202);           // "No free object ID is left under {0}."
        public const int NotSiblings = unchecked((int)0xC1030203);        // "{0} and {1} do not belong to the same parent."

        // Addresses
        public const int AddressSyntax = unchecked((int)0xC1030301);      // "The address {0} is not valid: {1}."
        public const int AddressNotCovered = unchecked((int)0xC1030302);  // "No data block of device {0} covers the address {1}."
        public const int UnknownDataType = unchecked((int)0xC1030303);    // "The data type code {0} is not known."
        public const int AddressOverlap = unchecked((int)0xC103030E);     // "The address range {0} overlaps the data block {1}."

        // Files
        public const int FileNotFound = unchecked((int)0xC1030401);       // "The configuration file {0} does not exist."
        public const int FileCorrupt = unchecked((int)0xC1030402);        // "The configuration file {0} is corrupt: {1}."
        public const int FileWrite = unchecked((int)0xC1030403);          // "The file {0} could not be written: {1}."
        public const int NoFileName = unchecked((int)0xC1030404);         // "There is no file name to save the configuration to."
        public const int OptionsCorrupt = unchecked((int)0xC1030405);     // "The options file {0} is corrupt: {1}."

        // Jobs
        public const int BadOperation = unchecked((int)0xC1030501);       // "The operation {1} of {0} is not supported."
        public const int NoTiaInfo = unchecked((int)0xC1030502);          // "No TIA project symbol information is available for channel {0}."
        public const int NotLicensed = unchecked((int)0xC1030601);        // "Channel {0} is not licensed: no communication."

        static readonly Dictionary<int, string> texts = new Dictionary<int, string>
        {
            { E_INVALIDARG, "Invalid argument: {0} {1}" },
            { CONNECT_E_NOCONNECTION, "No connection with the cookie {0}." },
            { RPC_S_SERVER_UNAVAILABLE, "The RPC server is unavailable." },
            { NameTooLong, "The name {0} is longer than {1} characters." },
            { NameInUse, "The name {0} is already used by another object." },
            { NameInvalid, "The name {0} is not valid: use letters, digits, '_' and '-' only." },
            { TextTooLong, "The text of {0} is longer than {1} characters." },
            { BadValue, "The value {1} is not valid for the property {0}." },
            { ReadOnly, "The property {0} cannot be written." },
            { UnknownProperty, "The object {1} has no property {0}." },
            { NotAPermutation, "The names given are not the children of {0}: {1}." },
            { NoFreeId, "No free object ID is left under {0}." },
            { NotSiblings, "{0} and {1} do not belong to the same parent." },
            { AddressSyntax, "The address {0} is not valid: {1}." },
            { AddressNotCovered, "No data block of device {0} covers the address {1}." },
            { UnknownDataType, "The data type code {0} is not known." },
            { AddressOverlap, "The address range {0} overlaps the data block {1}." },
            { FileNotFound, "The configuration file {0} does not exist." },
            { FileCorrupt, "The configuration file {0} is corrupt: {1}." },
            { FileWrite, "The file {0} could not be written: {1}." },
            { NoFileName, "There is no file name to save the configuration to." },
            { OptionsCorrupt, "The options file {0} is corrupt: {1}." },
            { BadOperation, "The operation {1} of {0} is not supported." },
            { NoTiaInfo, "No TIA project symbol information is available for channel {0}." },
            { NotLicensed, "Channel {0} is not licensed: no communication." },
        };

        public static string Text(int code, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, texts[code], args);
        }

        /// <summary>A refused call: the exception the wrapper turns into Last_COM_HResult.</summary>
        public static COMException Fail(int code, params object[] args)
        {
            return new COMException(Text(code, args), code);
        }
    }
}

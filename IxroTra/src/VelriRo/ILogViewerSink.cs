/*
 * An imported COM interface with five methods that carry BSTR strings or an int filter value. It
 * has no InterfaceType attribute, so it is treated as dual, and its method order must match the
 * COM vtable order.
 */
namespace VelriRo
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("2BFF1023-E8D2-4907-AB86-237A11F3B6CE")]
    [ComImport]
    public interface ILogViewerSink
    {
        /// <summary>
        /// BStr marshaling turns the managed string into a COM BSTR for the call.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendLogMessage([In, MarshalAs(UnmanagedType.BStr)] string bstrData);
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFilterWord(out int plFilter);
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFilterWord([In] int lFilter);
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendWaitMessage([In, MarshalAs(UnmanagedType.BStr)] string bstrData);
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendPropValueChangedMessage([In, MarshalAs(UnmanagedType.BStr)] string bstrObjName, [In, MarshalAs(UnmanagedType.BStr)] string bstrPropName);
    }
}

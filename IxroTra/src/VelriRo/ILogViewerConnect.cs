namespace VelriRo
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface GUID must match the COM type exactly: the driver object is cast to it through
    /// QueryInterface. It is a plain ComImport type, not a TypeIdentifier copy, because the
    /// compiler hides TypeIdentifier types from the assemblies that reference IxroTra.
    /// </summary>
    [Guid("5F42AB98-3329-4DB4-A461-D2B1399D12C4")]
    [ComImport]
    public interface ILogViewerConnect
    {
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Advise([In, MarshalAs(UnmanagedType.IUnknown)] object pSink, [In] uint dwFlags, out uint pdwCookie);
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnAdvise([In] uint dwCookie);
    }
}

/*
 * Declares the Windows URL security manager COM interface, so managed code can look up the
 * security zone of a URL, map URL patterns to zones and query URL action policies. PreserveSig
 * keeps each native signature, so every method returns the raw HRESULT and callers must check that
 * int because failures are not thrown as exceptions.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

namespace WOTStatistics.Core {

    /// <summary>
    /// The GUID names the interface to COM, and the interface derives straight from IUnknown, so
    /// the methods must stay in this order to match the native vtable.
    /// </summary>
    [Guid("79EAC9EE-BAF9-11CE-8C82-00AA004BA90B"),
    ComImport(),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetSecurityManager {

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int SetSecuritySite
        ([In] IntPtr pSite);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetSecuritySite
        ([Out] IntPtr pSite);

        /// <summary>
        /// On success the zone number for the URL is written to pdwZone.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int MapUrlToZone
        ([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl,
         out uint pdwZone, uint dwFlags);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetSecurityId
        ([MarshalAs(UnmanagedType.LPWStr)] string pwszUrl,
         [MarshalAs(UnmanagedType.LPArray)] byte[] pbSecurityId,
         ref uint pcbSecurityId, uint dwReserved);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int ProcessUrlAction
        ([In, MarshalAs(UnmanagedType.LPWStr)]
         string pwszUrl, uint dwAction,
         out byte pPolicy, uint cbPolicy, byte pContext,
         uint cbContext, uint dwFlags, uint dwReserved);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int QueryCustomPolicy
        ([In, MarshalAs(UnmanagedType.LPWStr)]
         string pwszUrl, ref Guid guidKey,
         ref byte ppPolicy, ref uint pcbPolicy,
         ref byte pContext, uint cbContext, uint dwReserved);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int SetZoneMapping
        (uint dwZone, [In, MarshalAs(UnmanagedType.LPWStr)] string lpszPattern,
         uint dwFlags);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetZoneMappings
        (uint dwZone, out UCOMIEnumString ppenumString, uint dwFlags);
    }    
}

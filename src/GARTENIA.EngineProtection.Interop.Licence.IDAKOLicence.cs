/*
 * Declares the dual COM interface for one granted licence. Callers can read the licence server's
 * name and IP address as BSTR out strings, release the licence or request it again; DispIds 2 to 4
 * match those on GARTENIALicenceClass.
 */
namespace GARTENIA.Interop.Licence
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("cc260f76-c3a3-4a7f-85fa-ca3f7acdb138"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDAKOLicence
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void GetLicenceServerInformation([MarshalAs(UnmanagedType.BStr)] out string ServerName, [MarshalAs(UnmanagedType.BStr)] out string IPAddress);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void ReleaseLicence();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void ReRequest();
    }
}

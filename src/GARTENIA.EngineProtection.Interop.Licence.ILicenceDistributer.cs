/*
 * Declares the dual COM interface that grants licences. RequestLicence takes the request as a BSTR
 * string, and RequestLicence2 takes it as a byte array passed by reference; both return a
 * tagErrors code and hand back the licence as an interface out parameter.
 */
namespace GARTENIA.Interop.Licence
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("695a1611-e7df-4c5c-b53b-e34e9ea28c5b")]
    public interface ILicenceDistributer
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        tagErrors RequestLicence([In, MarshalAs(UnmanagedType.BStr)] string request, [MarshalAs(UnmanagedType.Interface)] out GARTENIALicence licence);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        tagErrors RequestLicence2([In] ref byte[] request, [MarshalAs(UnmanagedType.Interface)] out GARTENIALicence licence);
    }
}

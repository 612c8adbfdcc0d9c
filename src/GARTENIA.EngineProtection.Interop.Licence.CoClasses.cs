/*
 * Binds the licence COM interfaces to creatable classes, so that new GARTENIALicence() or new
 * LicenceDistributer() yields the matching class object through CoClass. Each extern InternalCall
 * member on these classes forwards the call to the underlying COM object by its DispId. A caller
 * asks LicenceDistributerClass for a licence with a string or byte request and receives a
 * GARTENIALicence together with a tagErrors code. It can then query the licence server, release
 * the licence, request it again or subscribe to InvalidLicence.
 */
namespace GARTENIA.Interop.Licence
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Same GUID as IDAKOLicence, so new GARTENIALicence() creates GARTENIALicenceClass through
    /// CoClass.
    /// </summary>
    [ComImport, CoClass(typeof(GARTENIALicenceClass)), Guid("cc260f76-c3a3-4a7f-85fa-ca3f7acdb138")]
    public interface GARTENIALicence : IDAKOLicence, _IDAKOLicenceEvents_Event
    {
    }

    /// <summary>
    /// ComSourceInterfaces names _IDAKOLicenceEvents as the event source in a list ended by two
    /// null characters; the runtime uses this to connect InvalidLicence to the object's connection
    /// point.
    /// </summary>
    [ComImport, Guid("c0d2bc09-59de-4688-968b-38cc9a8718ac"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("GARTENIA.Interop.Licence._IDAKOLicenceEvents\0\0")]
    public class GARTENIALicenceClass : IDAKOLicence, GARTENIALicence, _IDAKOLicenceEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void GetLicenceServerInformation([MarshalAs(UnmanagedType.BStr)] out string ServerName, [MarshalAs(UnmanagedType.BStr)] out string IPAddress);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void ReleaseLicence();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void ReRequest();
        public virtual extern event _IDAKOLicenceEvents_InvalidLicenceEventHandler InvalidLicence;
    }

    [ComImport, CoClass(typeof(LicenceDistributerClass)), Guid("e39377bb-a85e-4d0b-b63f-12b80c4fde7a")]
    public interface LicenceDistributer : ILicenceDistributer
    {
    }

    [ComImport, Guid("5cedb20f-162d-472a-9c57-fb43997b81a5"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class LicenceDistributerClass : ILicenceDistributer, LicenceDistributer
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern tagErrors RequestLicence([In, MarshalAs(UnmanagedType.BStr)] string request, [MarshalAs(UnmanagedType.Interface)] out GARTENIALicence licence);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern tagErrors RequestLicence2([In] ref byte[] request, [MarshalAs(UnmanagedType.Interface)] out GARTENIALicence licence);
    }
}

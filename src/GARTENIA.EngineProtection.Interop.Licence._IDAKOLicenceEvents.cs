/*
 * Declares the dispatch-only event interface that the licence object calls back on. DispId 1
 * delivers InvalidLicence with a tagLicenceEventInfos reason, and _IDAKOLicenceEvents_SinkHelper
 * implements it.
 */
namespace GARTENIA.Interop.Licence
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("c9dea569-9fad-44c7-8dbe-f628cea6369f"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface _IDAKOLicenceEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void InvalidLicence([In] tagLicenceEventInfos info);
    }
}

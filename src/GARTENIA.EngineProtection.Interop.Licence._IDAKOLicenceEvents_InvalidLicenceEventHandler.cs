/*
 * Delegate that InvalidLicence subscribers supply; it receives the tagLicenceEventInfos reason.
 */
namespace GARTENIA.Interop.Licence
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IDAKOLicenceEvents_InvalidLicenceEventHandler([In] tagLicenceEventInfos info);
}

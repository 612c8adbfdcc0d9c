/*
 * Reasons passed with InvalidLicence, numbered implicitly from TimeEllapsed = 0 to LicenceKicked =
 * 3.
 */
namespace GARTENIA.Interop.Licence
{
    public enum tagLicenceEventInfos
    {
        TimeEllapsed,
        ConnectionLost,
        LicenceReleased,
        LicenceKicked
    }
}

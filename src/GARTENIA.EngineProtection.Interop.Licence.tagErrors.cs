/*
 * Result codes for the licence distributer's requests, where Error_OK (0) means success. The
 * values are explicit, so reordering the members keeps each number fixed.
 */
namespace GARTENIA.Interop.Licence
{
    public enum tagErrors
    {
        Error_OK = 0,
        Error_Unknown = 1,
        Error_WrongInput = 2,
        Error_NoLicenceFile = 3,
        Error_NoServerInformation = 4,
        Error_NoLicenceServer = 5,
        Error_UnknownModule = 6,
        Error_MaxLicences = 7,
        Error_CorruptedLicenceFile = 8,
        Error_WrongComputerIDs = 9,
        Error_TimeEllapsed = 10,
        Error_RefusedForIPAddress = 11
    }
}

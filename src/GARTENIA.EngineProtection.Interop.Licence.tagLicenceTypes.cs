/*
 * Licence kinds with implicit values Standard = 0 and Client = 1.
 */
namespace GARTENIA.Interop.Licence
{
    public enum tagLicenceTypes
    {
        Standard,
        Client
    }
}

// Stand-in for the licence server's distributer, which on Windows is its COM object
// LicenceDistributerClass. No licence server stands behind it, so it refuses every request.
namespace GARTENIA.Interop.Licence.Stubs
{
    public sealed class RefusingLicenceDistributer : LicenceDistributer
    {
        public tagErrors RequestLicence(string request, out GARTENIALicence licence)
        {
            licence = null;
            return tagErrors.Error_NoLicenceServer;
        }

        public tagErrors RequestLicence2(ref byte[] request, out GARTENIALicence licence)
        {
            licence = null;
            return tagErrors.Error_NoLicenceServer;
        }
    }
}

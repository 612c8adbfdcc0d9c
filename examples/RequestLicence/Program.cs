namespace GARTENIA.Interop.Licence.Examples
{
    using System;
    using GARTENIA.Interop.Licence.Stubs;

    public static class Program
    {
        /// <summary>
        /// Asks for a licence with the request given as the first argument; exits 1 when refused.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: RequestLicence <request>");
                return 2;
            }

            // COM and the licence server are there only on Windows; elsewhere the stand-in answers.
            LicenceDistributer distributer = OperatingSystem.IsWindows() ? new LicenceDistributer() : new RefusingLicenceDistributer();
            GARTENIALicence licence;
            tagErrors answer = distributer.RequestLicence(args[0], out licence);
            Console.WriteLine(answer);
            if (answer != tagErrors.Error_OK)
            {
                return 1;
            }

            string serverName;
            string ipAddress;
            licence.GetLicenceServerInformation(out serverName, out ipAddress);
            Console.WriteLine("licence server: " + serverName + " at " + ipAddress);
            licence.InvalidLicence += info => Console.WriteLine("InvalidLicence: " + info);
            licence.ReleaseLicence();
            return 0;
        }
    }
}

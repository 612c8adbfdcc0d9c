// Stand-in for a licence's event source, which on Windows is the licence server's COM object:
// a connection point container with one connection point, for _IDAKOLicenceEvents, on which the
// server raises InvalidLicence. It lets the library's event plumbing run where COM is missing.
namespace GARTENIA.Interop.Licence.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public sealed class LicenceEventSource : IConnectionPointContainer, IConnectionPoint
    {
        /// <summary>
        /// CONNECT_E_NOCONNECTION, as a COM server answers for an interface it does not source.
        /// </summary>
        private const int NoConnection = unchecked((int) 0x80040200);

        private readonly Dictionary<int, _IDAKOLicenceEvents> m_Sinks = new Dictionary<int, _IDAKOLicenceEvents>();
        private int m_LastCookie;

        /// <summary>
        /// Raises InvalidLicence on every sink still advised, as the server does.
        /// </summary>
        public void RaiseInvalidLicence(tagLicenceEventInfos info)
        {
            foreach (_IDAKOLicenceEvents sink in this.m_Sinks.Values.ToList())
            {
                sink.InvalidLicence(info);
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_IDAKOLicenceEvents).GUID)
            {
                throw new COMException("No connection point for " + riid, NoConnection);
            }
            ppCP = this;
        }

        /// <summary>
        /// Cookies start at 1; 0 means not advised.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.m_LastCookie;
            this.m_Sinks.Add(pdwCookie, (_IDAKOLicenceEvents) pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!this.m_Sinks.Remove(dwCookie))
            {
                throw new COMException("Cookie " + dwCookie + " is not advised", NoConnection);
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}

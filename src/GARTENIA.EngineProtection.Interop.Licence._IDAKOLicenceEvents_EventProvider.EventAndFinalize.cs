namespace GARTENIA.Interop.Licence
{
    using System.Runtime.InteropServices;

    internal sealed partial class _IDAKOLicenceEvents_EventProvider
    {
        event _IDAKOLicenceEvents_InvalidLicenceEventHandler _IDAKOLicenceEvents_Event.InvalidLicence
        {
            add
            {
                this.add_InvalidLicence(value);
            }
            remove
            {
                this.remove_InvalidLicence(value);
            }
        }

        /// <summary>
        /// Called by Dispose: unadvises every sink still attached by its cookie, then releases the
        /// connection point; does nothing when no connection point was found.
        /// </summary>
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    return;
                }
                foreach (_IDAKOLicenceEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                {
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}

/*
 * Implements the COM event interface and forwards each InvalidLicence callback to one stored
 * delegate, skipping the call when no delegate is set.
 */
namespace GARTENIA.Interop.Licence
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IDAKOLicenceEvents_SinkHelper : _IDAKOLicenceEvents
    {
        public _IDAKOLicenceEvents_InvalidLicenceEventHandler m_InvalidLicenceDelegate;
        /// <summary>
        /// Cookie that identifies this sink's subscription; Finalize passes it to Unadvise, and the
        /// constructor starts it at 0.
        /// </summary>
        public int m_dwCookie;

        internal _IDAKOLicenceEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_InvalidLicenceDelegate = null;
        }

        public void InvalidLicence(tagLicenceEventInfos info)
        {
            if (this.m_InvalidLicenceDelegate != null)
            {
                this.m_InvalidLicenceDelegate(info);
            }
        }
    }
}

namespace GARTENIA.Interop.Licence
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Through ComEventInterface the runtime creates _IDAKOLicenceEvents_EventProvider for a
    /// licence's COM object and hands it each InvalidLicence handler.
    /// </summary>
    [ComEventInterface(typeof(_IDAKOLicenceEvents), typeof(_IDAKOLicenceEvents_EventProvider))]
    public interface _IDAKOLicenceEvents_Event
    {
        event _IDAKOLicenceEvents_InvalidLicenceEventHandler InvalidLicence;
    }
}

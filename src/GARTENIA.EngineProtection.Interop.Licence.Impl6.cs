namespace GARTENIA.Interop.Licence
{
    /// <summary>
    /// Holds no members, so no event can be attached through this interface as written.
    /// </summary>
    public interface _IDAKOLicenceEvents_Event
    {
    }
}

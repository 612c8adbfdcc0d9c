namespace GARTENIA.Interop.Licence
{
}

/*
 * Enumeration callback return values: zero stops enumeration, one continues it.
 */
namespace DirectDrawWrapper
{
    public enum ContinueEnumationFlags
    {
        Cancel = 0,
        Ok = 1
    }
}

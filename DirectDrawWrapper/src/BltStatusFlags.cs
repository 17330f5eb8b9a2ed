/*
 * Query bits for blit status: whether a blit could start now, or whether one has finished.
 */
namespace DirectDrawWrapper
{
    public enum BltStatusFlags
    {
        CANBLT = 0x00000001,  // returned by GetBltStatus - true if a 
                              // blt would succeed now. 
        ISBLTDONE = 0x00000002,// returned by GetBltStatus - TRUE if a 
            // DDBLT_STATUS_ISBLTDONE blt is complete.
    }
}

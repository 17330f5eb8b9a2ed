/*
 * Query bits for flip status: whether a flip could start now, or whether the current one has
 * completed.
 */
namespace DirectDrawWrapper
{
    public enum FlipStatusFlags
    {
        CANFLIP = 0x00000001, // GetFlipStatus - TRUE if a flip would 
                              // succeed now. 
        ISFLIPDONE = 0x00000002, // GetFlipStatus - TRUE if current flip is 
                                 // complete. 
    }
}

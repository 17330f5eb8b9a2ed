/*
 * Declares the COM interface for getting and setting a DDGAMMARAMP gamma ramp by reference,
 * returning each HRESULT as uint.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DirectDrawWrapper
{
    /// <exclude />
    [Guid("69c11c3e-b46b-11d1-ad7a-00c04fc29b4e")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDirectDrawGammaControl
    {
        [PreserveSig]
        uint GetGammaRamp([In] ref DDGAMMARAMP lpGammaRamp);

        [PreserveSig]
        uint SetGammaRamp([In] ref DDGAMMARAMP lpGammaRamp);
    }
}

/*
 * Declares the COM interface for reading and writing a DDCOLORCONTROL block, passed by reference,
 * with each HRESULT returned unchanged as uint.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DirectDrawWrapper
{
    /// <exclude />
    [Guid("4b9f0ee0-0d7e-11d0-9b06-00a0c903a3b8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDirectDrawColorControl
    {
        [PreserveSig]
        uint GetColorControls(ref DDCOLORCONTROL lpColorControl);

        [PreserveSig]
        uint SetColorControls(ref DDCOLORCONTROL lpColorControl);
    }
}

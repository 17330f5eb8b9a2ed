/*
 * Wraps a failing DirectDraw result in a COMException whose message and HRESULT carry that code.
 */
using System;
using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    internal static class ExceptionUtil
    {
        public static Exception Create(uint errorCode)
        {
            return new COMException("COM Exception : " + errorCode.ToString(), (int)errorCode);
        }
    }
}

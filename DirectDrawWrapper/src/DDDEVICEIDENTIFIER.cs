/*
 * Fixed-layout device identity record: driver name and description in inline 512-character
 * buffers, then version, vendor, device, subsystem and revision numbers and a GUID; reading the
 * buffers needs unsafe code.
 */
using System;
using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    [StructLayout(LayoutKind.Sequential)]
    unsafe public struct DDDEVICEIDENTIFIER
    {
        public fixed char szDriver[512];
        public fixed char szDescription[512];
        public ulong liDriverVersion;
        public uint dwVendorId;
        public uint dwDeviceId;
        public uint dwSubSysId;
        public uint dwRevision;
        public Guid guidDeviceIdentifier;
    }

    public enum DirectDrawEnumFlag
    {
        ATTACHEDSECONDARYDEVICES = 0x00000001,
            DETACHEDSECONDARYDEVICES = 0x00000002
    }
}

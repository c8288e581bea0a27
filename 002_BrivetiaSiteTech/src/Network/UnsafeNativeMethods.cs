/*
 * The kernel32 and WinUSB declarations that UsbStream calls (Windows only).
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace Brivetia.SiteTech.Network
{
    internal static class UnsafeNativeMethods
    {
        /// <summary>
        /// The members take the values 0 to 3 in declaration order, which must match the native
        /// pipe-type numbers that WinUsb_QueryPipe writes into PipeType, so reordering them would
        /// misread every pipe.
        /// </summary>
        internal enum USBD_PIPE_TYPE
        {
            UsbdPipeTypeControl,
            UsbdPipeTypeIsochronous,
            UsbdPipeTypeBulk,
            UsbdPipeTypeInterrupt,
        }

        /// <summary>
        /// Pack = 1 keeps the nine byte fields back to back with no padding, giving the nine-byte
        /// USB interface descriptor layout that WinUsb_QueryInterfaceSettings fills in.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct USB_INTERFACE_DESCRIPTOR
        {
            public byte bLength;
            public byte bDescriptorType;
            public byte bInterfaceNumber;
            public byte bAlternateSetting;
            /// <summary>
            /// Pipe indexes given to WinUsb_QueryPipe run from 0 to one less than this count.
            /// </summary>
            public byte bNumEndpoints;
            public byte bInterfaceClass;
            public byte bInterfaceSubClass;
            public byte bInterfaceProtocol;
            public byte iInterface;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct WINUSB_PIPE_INFORMATION
        {
            public USBD_PIPE_TYPE PipeType;
            /// <summary>
            /// The endpoint address, passed as pipeId to the read, write, abort and policy calls;
            /// bit 7 gives its direction.
            /// </summary>
            public byte PipeId;
            public ushort MaximumPacketSize;
            public byte Interval;
        }

        /// <summary>
        /// Bit 7 of an endpoint address is set for the device-to-host direction.
        /// </summary>
        internal static bool IsEndPointDirectionIn(byte pipeId)
        {
            // For example, 0x81 & 0x80 is 0x80, so it is an in pipe, while 0x01 gives 0, an out
            // pipe.
            return (pipeId & 0x80) != 0;
        }

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why a call failed, here and in each
        /// WinUSB import.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern SafeFileHandle CreateFile(string fileName, uint desiredAccess, FileShare shareMode, IntPtr securityAttributes, FileMode creationDisposition, int flagsAndAttributes, IntPtr templateFile);

        /// <summary>
        /// On success interfaceHandle receives a WinUSB handle that WinUsb_Free releases; the
        /// SafeFileHandle is still closed separately.
        /// </summary>
        [DllImport("winusb.dll", SetLastError = true)]
        internal static extern bool WinUsb_Initialize(SafeFileHandle deviceHandle, ref IntPtr interfaceHandle);

        [DllImport("winusb.dll", SetLastError = true)]
        internal static extern bool WinUsb_Free(IntPtr interfaceHandle);

        [DllImport("winusb.dll", SetLastError = true)]
        internal static extern bool WinUsb_QueryInterfaceSettings(IntPtr interfaceHandle, byte alternateInterfaceNumber, ref USB_INTERFACE_DESCRIPTOR usbAltInterfaceDescriptor);

        [DllImport("winusb.dll", SetLastError = true)]
        internal static extern bool WinUsb_QueryPipe(IntPtr interfaceHandle, byte alternateInterfaceNumber, byte pipeIndex, ref WINUSB_PIPE_INFORMATION pipeInformation);

        [DllImport("winusb.dll", SetLastError = true)]
        internal static extern bool WinUsb_AbortPipe(IntPtr interfaceHandle, byte pipeId);

        [DllImport("winusb.dll", SetLastError = true)]
        internal static extern bool WinUsb_SetPipePolicy(IntPtr interfaceHandle, byte pipeId, uint policyType, uint valueLength, ref byte value);

        /// <summary>
        /// With a null overlapped pointer the call blocks; otherwise it may return false while the
        /// transfer is pending, and lengthTransferred is not final until it completes.
        /// </summary>
        [DllImport("winusb.dll", SetLastError = true)]
        internal static extern unsafe bool WinUsb_ReadPipe(IntPtr interfaceHandle, byte pipeId, byte[] buffer, int bufferLength, ref int lengthTransferred, NativeOverlapped* overlapped);

        [DllImport("winusb.dll", SetLastError = true)]
        internal static extern unsafe bool WinUsb_WritePipe(IntPtr interfaceHandle, byte pipeId, byte[] buffer, int bufferLength, ref int lengthTransferred, NativeOverlapped* overlapped);
    }
}

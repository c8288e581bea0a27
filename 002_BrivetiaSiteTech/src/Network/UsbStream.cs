/*
 * Opens a WinUSB device for overlapped I/O, finds the bulk in and out pipes on interface setting
 * 0, and exposes them only through BeginRead/BeginWrite and the matching End calls. The
 * constructor must finish before any I/O because it binds the file handle to the thread pool,
 * fills the interface handle and records the pipe IDs that every later call uses. Each transfer
 * packs a UsbAsyncResult's Overlapped so that the thread pool calls its OnIOComplete. OnIOComplete
 * records the byte count or error, runs the caller's callback and frees the native overlapped.
 * Dispose aborts both pipes and frees the interface handle once.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Threading;
using Microsoft.Win32.SafeHandles;


namespace Brivetia.SiteTech.Network {
    /// <remarks>http://msdn.microsoft.com/en-us/library/ff540196.aspx</remarks>
    internal sealed class UsbStream : Stream {
        /// <summary>
        /// Set from the pipe ID of a bulk endpoint that IsEndPointDirectionIn reports as inbound;
        /// the out pipe gets the other bulk endpoint.
        /// </summary>
        private byte _bulkPipeIdIn;
        private byte _bulkPipeIdOut;
        private SafeFileHandle _fileHandle;
        /// <summary>
        /// Zero means not initialized or already freed; BeginIO and Dispose both test for zero.
        /// </summary>
        private IntPtr _interfaceHandle;


        public UsbStream(string devicePath) {
            // An invalid handle means the open failed, and the parameterless Win32Exception
            // reports the last Win32 error.
            _fileHandle = UnsafeNativeMethods.CreateFile(devicePath, 0x80000000u | 0x40000000u, FileShare.ReadWrite, IntPtr.Zero, FileMode.Open, 0x40000000 | 0x80, IntPtr.Zero);
            if (_fileHandle.IsInvalid) {
                throw new Win32Exception();
            }

            // Binding sends completions of overlapped requests on this handle to the thread pool,
            // which calls the callback that UnsafePack gives to each request.
            ThreadPool.BindHandle(_fileHandle);

            // Fills _interfaceHandle, which every later WinUsb call needs.
            if (!UnsafeNativeMethods.WinUsb_Initialize(_fileHandle, ref _interfaceHandle)) {
                throw new Win32Exception();
            }

            UnsafeNativeMethods.USB_INTERFACE_DESCRIPTOR interfaceDescriptor = new UnsafeNativeMethods.USB_INTERFACE_DESCRIPTOR();
            // Reads the descriptor of alternate setting 0; its bNumEndpoints sets how many pipe
            // indexes the loop queries.
            if (!UnsafeNativeMethods.WinUsb_QueryInterfaceSettings(_interfaceHandle, 0, ref interfaceDescriptor)) {
                throw new Win32Exception();
            }

            // Only bulk pipes are kept. If several bulk pipes share a direction, the one with the
            // highest index wins.
            for (byte i = 0; i < interfaceDescriptor.bNumEndpoints; ++i) {
                UnsafeNativeMethods.WINUSB_PIPE_INFORMATION pipeInfomation = new UnsafeNativeMethods.WINUSB_PIPE_INFORMATION();

                if (!UnsafeNativeMethods.WinUsb_QueryPipe(_interfaceHandle, 0, i, ref pipeInfomation)) {
                    throw new Win32Exception();
                }

                if (pipeInfomation.PipeType == UnsafeNativeMethods.USBD_PIPE_TYPE.UsbdPipeTypeBulk) {
                    if (UnsafeNativeMethods.IsEndPointDirectionIn(pipeInfomation.PipeId)) {
                        _bulkPipeIdIn = pipeInfomation.PipeId;
                    } else {
                        _bulkPipeIdOut = pipeInfomation.PipeId;
                    }

                    // Cancels any transfer already pending on the pipe before the stream uses it;
                    // the return value is ignored.
                    UnsafeNativeMethods.WinUsb_AbortPipe(_interfaceHandle, pipeInfomation.PipeId);
                }
            }

            // Has to run after the loop because it sets policy on the pipe IDs found there.
            SetPipeBufferPolicy(false);
        }

        /// <summary>
        /// A finalizer cannot touch the SafeFileHandle, but the interface handle is a raw IntPtr,
        /// so Dispose(false) still frees it.
        /// </summary>
        ~UsbStream() {
            Dispose(false);
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                _fileHandle.Dispose();
            }

            // Resetting to zero makes a second Dispose do nothing and makes later BeginIO calls
            // throw ObjectDisposedException.
            if (_interfaceHandle != IntPtr.Zero) {
                UnsafeNativeMethods.WinUsb_AbortPipe(_interfaceHandle, _bulkPipeIdIn);
                UnsafeNativeMethods.WinUsb_AbortPipe(_interfaceHandle, _bulkPipeIdOut);
                UnsafeNativeMethods.WinUsb_Free(_interfaceHandle);
                _interfaceHandle = IntPtr.Zero;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// When the buffer policy is false, the host will attempt to satisfy
        /// each request individually, while not allowing the transfer size
        /// to exceed the limitations specified in the device’s device,
        /// configuration, or endpoint descriptors.
        ///
        /// When the buffer policy is true, if the transfer size is greater
        /// than the maximum allowable on a single packet, WinUsb_ReadPipe and
        /// WinUsb_WritePipe will buffer the excess and send subsequent
        /// packets automatically. However, in this case the number of bytes
        /// returned in *pLengthTransferred will only provide an indication
        /// of the number of bytes copied into the user’s buffer and not
        /// necessarily the number of bytes that were actually transferred on
        /// the USB bus. To get an accurate indication of the number of bytes
        /// that were transferred, call WinUsb_GetOverlappedResult and check
        /// the InternalHigh member of the OVERLAPPED structure. In
        /// unbuffered mode, this function’s return value will always be an
        /// accurate indication of the number of bytes read or written. The
        /// automatic ability to buffer can reduce the transfer turn-around
        /// time of consecutive requests.
        /// </summary>
        /// <remarks>http://msdn.microsoft.com/en-us/library/ff540184.aspx</remarks>
        public void SetPipeBufferPolicy(bool buffered) {
            // For buffered == true this passes 1 to the first policy on the in pipe and then 0 to
            // the second policy on both pipes; for false it passes 0 and then 1.
            byte bufferedBytePolicy = (byte)(buffered ? 1 : 0);
            if (!UnsafeNativeMethods.WinUsb_SetPipePolicy(_interfaceHandle, _bulkPipeIdIn, 4, 1, ref bufferedBytePolicy)) {
                throw new Win32Exception();
            }

            // The same byte is reused, now holding the inverse of the first value.
            bufferedBytePolicy = (byte)(buffered ? 0 : 1);
            // These pipes must be in the same request setting.
            if (!UnsafeNativeMethods.WinUsb_SetPipePolicy(_interfaceHandle, _bulkPipeIdIn, 7, 1, ref bufferedBytePolicy)) {
                throw new Win32Exception();
            }

            if (!UnsafeNativeMethods.WinUsb_SetPipePolicy(_interfaceHandle, _bulkPipeIdOut, 7, 1, ref bufferedBytePolicy)) {
                throw new Win32Exception();
            }
        }

        public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state) {
            return BeginIO(buffer, offset, count, callback, state, PipeDirection.In);
        }

        public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback callback, object state) {
            return BeginIO(buffer, offset, count, callback, state, PipeDirection.Out);
        }

        /// <summary>
        /// Only the start of the buffer is used: offset must be 0, and count bytes go to the pipe
        /// picked by direction.
        /// </summary>
        private unsafe IAsyncResult BeginIO(byte[] buffer, int offset, int count, AsyncCallback callback, object state, PipeDirection direction) {
            if (offset != 0) {
                throw new ArgumentOutOfRangeException("offset", "Non-zero offsets are not supported.");
            }
            if (_interfaceHandle == IntPtr.Zero) {
                throw new ObjectDisposedException(this.ToString());
            }

            UsbAsyncResult asyncResult = new UsbAsyncResult(this, callback, state);
            int transferredDataLength = 0;

            // Pins buffer for the life of the request. The returned pointer must be freed exactly
            // once, either below if the call fails at once or in OnIOComplete.
            NativeOverlapped* pNO = asyncResult.Overlapped.UnsafePack(asyncResult.OnIOComplete, buffer);

            const int ERROR_IO_PENDING = 997;
            int failure = ERROR_IO_PENDING;
            bool ok = direction == PipeDirection.In ?
                UnsafeNativeMethods.WinUsb_ReadPipe(_interfaceHandle, _bulkPipeIdIn, buffer, count, ref transferredDataLength, pNO) :
                UnsafeNativeMethods.WinUsb_WritePipe(_interfaceHandle, _bulkPipeIdOut, buffer, count, ref transferredDataLength, pNO);

            // ERROR_IO_PENDING means the request was queued and will complete through
            // OnIOComplete. Any other error means no completion will arrive, so the overlapped is
            // freed here before throwing.
            if (!ok && Marshal.GetLastWin32Error() != failure) {
                Overlapped.Free(pNO);
                throw new Win32Exception();
            }

            return asyncResult;
        }

        /// <summary>
        /// Does not wait, since UsbAsyncResult has no wait handle. The count is stored before the
        /// callback runs, so call this from the callback.
        /// </summary>
        public override int EndRead(IAsyncResult asyncResult) {
            UsbAsyncResult result = (UsbAsyncResult)asyncResult;
            if (result.Error != null) {
                throw result.Error;
            }
            return result.TransferredDataLength;
        }

        /// <summary>
        /// Throws the error that OnIOComplete stored, whether it came from a nonzero completion
        /// code or from the callback itself.
        /// </summary>
        public override void EndWrite(IAsyncResult asyncResult) {
            UsbAsyncResult result = (UsbAsyncResult)asyncResult;
            if (result.Error != null) {
                throw result.Error;
            }
        }

        public override bool CanRead {
            get { return true; ; }
        }

        public override bool CanWrite {
            get { return true; }
        }

        public override bool CanSeek {
            get { return false; }
        }

        /// <summary>
        /// Holds the caller's callback and state with the Overlapped that ties one native request
        /// to its completion.
        /// </summary>
        private sealed class UsbAsyncResult : IAsyncResult {
            private readonly UsbStream _usbStream;
            private readonly AsyncCallback _callback;
            private readonly object _asyncState;
            private readonly Overlapped _overlapped = new Overlapped();


            public UsbAsyncResult(UsbStream stream, AsyncCallback callback, object state) {
                _usbStream = stream;
                _callback = callback;
                _asyncState = state;
            }

            /// <summary>
            /// Runs on a thread-pool thread. After the file handle is closed it returns without
            /// calling the callback, but the finally block still frees the native overlapped, which
            /// unpins the buffer.
            /// </summary>
            public unsafe void OnIOComplete(uint errorCode, uint transferredDataLength, NativeOverlapped* callbackNativeOverlapped) {
                try {
                    if (_usbStream._fileHandle.IsClosed) {
                        return;
                    }

                    if (errorCode != 0) {
                        Error = new Win32Exception((int)errorCode);
                    }

                    TransferredDataLength = (int)transferredDataLength;

                    _callback(this);
                } catch (Exception ex) {
                    Error = ex;
                } finally {
                    Overlapped.Free(callbackNativeOverlapped);
                }
            }

            public object AsyncState {
                get { return _asyncState; }
            }

            public Overlapped Overlapped {
                get { return _overlapped; }
            }

            /// <summary>
            /// Null unless the completion code was nonzero or the callback threw.
            /// </summary>
            public Exception Error {
                get;
                private set;
            }

            public int TransferredDataLength {
                get;
                set;
            }

            /// <summary>
            /// Completion is reported only through the callback; polling or waiting on this result
            /// throws.
            /// </summary>
            public WaitHandle AsyncWaitHandle {
                get { throw new NotSupportedException(); }
            }

            public bool CompletedSynchronously {
                get { throw new NotSupportedException(); }
            }

            public bool IsCompleted {
                get { throw new NotSupportedException(); }
            }
        }


        #region Unsupported Methods

        /// <summary>
        /// Synchronous reads and writes are not provided; callers must use the Begin/End pairs.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count) {
            throw new NotImplementedException();
        }

        public override void Write(byte[] buffer, int offset, int count) {
            throw new NotImplementedException();
        }

        public override void Flush() {
            throw new NotImplementedException();
        }

        public override long Seek(long offset, SeekOrigin origin) {
            throw new NotImplementedException();
        }

        public override long Length {
            get { throw new NotImplementedException(); }
        }

        public override void SetLength(long value) {
            throw new NotImplementedException();
        }

        public override long Position {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        #endregion Unsupported Methods
    }
}

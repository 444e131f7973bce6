using System;

namespace EvdaDex
{
    /// <summary>
    /// Bit flags for the native file copy with progress; values may be combined with bitwise OR.
    /// </summary>
    [Flags()]
    enum CopyFileFlags : uint
    {
        /// <summary>
        /// The copy operation fails immediately if the target file already exists.
        /// </summary>
        COPY_FILE_FAIL_IF_EXISTS = 0x00000001,

        /// <summary>
        /// The copy operation is restartable. 
        /// The progress of the copy is tracked in the target file in case the copy fails. 
        /// The failed copy can be restarted at a later time by specifying the same values for 
        /// lpExistingFileName and lpNewFileName as those used in the call that failed.
        /// </summary>
        COPY_FILE_RESTARTABLE =	0x00000002,

        /// <summary>
        /// Open the source file for write access.  Must not be used with COPY_FILE_NO_BUFFERING.
        /// </summary>
        COPY_FILE_OPEN_SOURCE_FOR_WRITE = 0x00000004,

        /// <summary>
        /// Operation will fail if the target file system does not support unencrypted data.
        /// </summary>
        COPY_FILE_ALLOW_DECRYPTED_DESTINATION = 0x00000008
    }

    /// <summary>
    /// Why the progress callback was invoked; the first call for each stream carries
    /// CALLBACK_STREAM_SWITCH.
    /// </summary>
    internal enum CopyProgressCallbackReason : uint
    {
        /// <summary>
        /// Another part of the data file was copied.
        /// </summary>
        CALLBACK_CHUNK_FINISHED = 0x00000000,

        /// <summary>
        /// Another stream was created and is about to be copied.
        /// This is the callback reason given when the callback routine 
        /// is first invoked.
        /// </summary>
        CALLBACK_STREAM_SWITCH = 0x00000001
    }
    /// <summary>
    /// Returned from the progress callback to steer the native copy; the numeric values must match
    /// what the native function expects.
    /// </summary>
    internal enum CopyProgressResult : uint
    {
        /// <summary>
        /// Continue the copy operation
        /// </summary>
        PROGRESS_CONTINUE = 0,

        /// <summary>
        /// Cancel the copy operation. The file that has been partially copied will be returned to its original state:
        /// If it was created by this copy operation, it will be deleted and if it was replaced by the copy, the previous file will be restored.
        /// The return value for the CopyFileEx function will be set to ERROR_REQUEST_ABORTED
        /// </summary>
        PROGRESS_CANCEL = 1,

        /// <summary>
        /// Stop the copy operation. The state of the destination file will be considered suspect.
        /// The return value for the CopyFileEx function will be set to ERROR_REQUEST_ABORTED, 
        /// and the failed copy can be restarted at a later time by specifying the same values for lpExistingFileName 
        /// and lpNewFileName as those used in the call that failed.
        /// </summary>
        PROGRESS_STOP = 2,

        /// <summary>
        /// Continue the copy. but the copy operation will no longer call callback function, 
        /// but will finish the copy process, as fast as possible.
        /// </summary>
        PROGRESS_QUIET = 3
    }

    //Internal delegate for Callback function
    internal delegate CopyProgressResult CopyProgressRoutine(long TotalFileSize, long TotalBytesTransferred, long StreamSize, long StreamBytesTransferred,
                                                            uint dwStreamNumber, CopyProgressCallbackReason dwCallbackReason, IntPtr hSourceFile, IntPtr hDestinationFile,
                                                            IntPtr lpData);

}

using System;
using System.Runtime.InteropServices;

namespace PritaTia.SSpacker
{
    /// <summary>
    /// Encapsulates methods for serialize and deserialier "raw" structs to and from "raw" bytes.
    /// </summary>
    public static class RawSerializer
    {
        /// <summary>
        /// Serializes any "raw" struct to bytes.
        /// </summary>
        /// <param name="anything">Any "raw" struct to serialize.</param>
        public static byte[] RawSerialize(object anything)
        {
            int rawsize = Marshal.SizeOf(anything);
            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            // The buffer is freshly allocated, so there is no old structure in it to release
            // first.
            Marshal.StructureToPtr(anything, buffer, false);
            byte[] rawdatas = new byte[rawsize];
            Marshal.Copy(buffer, rawdatas, 0, rawsize);
            Marshal.FreeHGlobal(buffer);
            return rawdatas;
        }

        /// <summary>
        /// Deserializes of any type of "raw" struct. Returns object that should be casted to the valid "raw" struct.
        /// </summary>
        /// <param name="rawdatas">Raw bytes of serialized raw struct.</param>
        /// <param name="anytype">Any type of "raw" struct. Use typeof(your_raw_type_here) to set the value of this parameter. Example: typeof(MyRawType).</param>
        public static object RawDeserialize(byte[] rawdatas, Type anytype)
        {
            int rawsize = Marshal.SizeOf(anytype);
            // If the array is shorter than the marshaled size, this returns null instead of
            // throwing; bytes past that size are ignored.
            if (rawsize > rawdatas.Length)
                return null;
            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            Marshal.Copy(rawdatas, 0, buffer, rawsize);
            // The result is a new managed object, so freeing the buffer afterwards is fine.
            object retobj = Marshal.PtrToStructure(buffer, anytype);
            Marshal.FreeHGlobal(buffer);
            return retobj;
        }
    }
}

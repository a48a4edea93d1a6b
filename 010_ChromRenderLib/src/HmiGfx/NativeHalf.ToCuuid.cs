using System;
using System.Runtime.InteropServices;

namespace HmiGfx
{
    static unsafe partial class NativeHalf
    {
        /// <summary>
        /// Converts a managed Guid to the engine's CFUUID. The 16 bytes are copied over in the GUID record order,
        /// as CopyUuid copies one CFUUID into another.
        /// </summary>
        internal static tagCFUUID ToCuuid(Guid id)
        {
            tagCFUUID cuuid = default(tagCFUUID);
            Marshal.Copy(id.ToByteArray(), 0, new IntPtr(&cuuid), sizeof(tagCFUUID));
            return cuuid;
        }
    }
}

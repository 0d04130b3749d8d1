using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// Mirrors the native libvlc_event_t that a VlcCallback receives: the event type, the object
    /// that raised it and the type-dependent part.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct VlcCallbackArgs
    {
        public VlcEventType type;
        public IntPtr p_obj;
        public LibVlcEventInfo u;
    }

    /// <summary>
    /// The union u of libvlc_event_t: every member starts at its beginning. Only the payloads
    /// that are read are declared.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct LibVlcEventInfo
    {
        [FieldOffset(0)]
        public s_media_player_position_changed media_player_position_changed;
    }
}

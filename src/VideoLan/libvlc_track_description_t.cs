/*
 * Mirrors one native linked-list node holding an id, a name pointer and a next-node pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct libvlc_track_description_t
    {
        public int i_id;
        public IntPtr psz_name;
        public IntPtr p_next;
    }

}

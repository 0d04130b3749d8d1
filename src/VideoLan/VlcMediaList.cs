/*
 * Holds a native media list handle with its creating client, and makes no native calls itself.
 */
using System;

namespace VideoLan
{
    /// <summary>
    /// A libvlc media list (libvlc_media_list_t)
    /// </summary>
    public class VlcMediaList
    {
        internal IntPtr p_list;
        /// <summary>
        /// This reference keeps the client's finalizer from releasing the instance while the list
        /// is reachable.
        /// </summary>
        private VideoLanClient client;

        internal VlcMediaList(VideoLanClient client, IntPtr p_list)
        {
            this.client = client;
            this.p_list = p_list;
        }
    }
}

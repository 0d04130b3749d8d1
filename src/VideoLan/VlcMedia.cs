/*
 * Wraps a native libVLC media handle, exposing its MRL, state, duration and metadata and adding
 * options through LibVlcMedia calls. The handle is released by Dispose or, if Dispose is never
 * called, by the finalizer.
 */
using System;

namespace VideoLan
{
    public class VlcMedia : IDisposable
    {
        internal IntPtr p_media;

        public string MRL
        {
            get
            {
                return LibVlcMedia.libvlc_media_get_mrl(p_media);
            }
        }

        public VlcMediaState State
        {
            get
            {
                return LibVlcMedia.libvlc_media_get_state(p_media);
            }
        }

        public long Length
        {
            get
            {
                return LibVlcMedia.libvlc_media_get_duration(p_media);
            }
        }

        internal VlcMedia(IntPtr p_media)
            : this(p_media, false)
        {
        }

        /// <summary>
        /// With retain true, a non-zero handle gets an extra reference that the release in Dispose
        /// balances; the one-argument constructor passes false and takes over the caller's
        /// reference.
        /// </summary>
        internal VlcMedia(IntPtr p_media, bool retain)
        {
            this.p_media = p_media;
            if (retain && p_media != IntPtr.Zero)
                LibVlcMedia.libvlc_media_retain(p_media);
        }

        ~VlcMedia()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            if (p_media != IntPtr.Zero)
                LibVlcMedia.libvlc_media_release(p_media);
            // Zeroing the handle makes a repeated Dispose skip the release.
            p_media = IntPtr.Zero;
        }

        public void AddOption(byte [] option)
        {
            LibVlcMedia.libvlc_media_add_option(p_media, option);
        }

        public string ReadMeta(VlcMeta tag)
        {
            return LibVlcMedia.libvlc_media_get_meta(p_media, tag);
        }
    }
}

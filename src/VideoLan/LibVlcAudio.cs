using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    internal static class LibVlcAudio
    {
        /// <summary>
        /// Toggle mute status
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_toggle_mute", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_audio_toggle_mute(IntPtr p_mi);

        /// <summary>
        /// Get current mute status: 1 muted, 0 not, -1 undefined (no audio output)
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_get_mute", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_audio_get_mute(IntPtr p_mi);

        /// <summary>
        /// Set mute status (non-zero mutes)
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_set_mute", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_audio_set_mute(IntPtr p_mi, int status);

        /// <summary>
        /// Set current software audio volume in percent (0 = mute, 100 = 0dB); 0 on success, -1 if out of range
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_set_volume", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_audio_set_volume(IntPtr p_mi, int i_volume);

        /// <summary>
        /// Get the description of available audio tracks; release it with libvlc_track_description_release
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_get_track_description", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_audio_get_track_description(IntPtr p_mi);

        /// <summary>
        /// Get current audio track id, or -1 if none
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_get_track", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_audio_get_track(IntPtr p_mi);

        /// <summary>
        /// Set current audio track by id; 0 on success, -1 on error
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_set_track", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_audio_set_track(IntPtr p_mi, int i_track);

        /// <summary>
        /// Get current audio channel (libvlc_audio_output_channel_t, see AudioOutputChannel)
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_get_channel", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_audio_get_channel(IntPtr p_mi);
    }
}

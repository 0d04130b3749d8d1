using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VideoLan
{
    internal static class LibVlcVideoControls
    {
        /// <summary>
        /// Toggle fullscreen
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <remarks>
        /// If no video output is available, this will have no effect.
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_toggle_fullscreen", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_toggle_fullscreen(IntPtr p_mi);

        /// <summary>
        /// Set or unset fullscreen
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <param name="b_fullscreen">
        /// if b_fullscreen is true - set fullscreen, 
        /// if b_fullscreen is false - set window mode
        /// </param>
        [DllImport("libvlc", EntryPoint = "libvlc_set_fullscreen", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_set_fullscreen(IntPtr p_mi, int b_fullscreen);

        /// <summary>
        /// Is Player Fullscreen
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <returns>
        /// Boolean - True/False
        /// </returns>
        [DllImport("libvlc", EntryPoint = "libvlc_get_fullscreen", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_get_fullscreen(IntPtr p_mi);

        /// <summary>
        /// Enable or disable key input handling by the video output
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <param name="on">
        /// 1 to enable key input handling, 0 to disable it.
        /// </param>
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_key_input", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_key_input(IntPtr p_mi, uint on);

        /// <summary>
        /// Enable or disable mouse input handling by the video output
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <param name="on">
        /// 1 to enable mouse input handling, 0 to disable it.
        /// </param>
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_mouse_input", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_mouse_input(IntPtr p_mi, uint on);

        /// <summary>
        /// Get current video height
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <returns>Video height (pixels)</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_height", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_video_get_height(IntPtr p_mi);

        /// <summary>
        /// Get current video width
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <returns>Video width (pixels)</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_width", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_video_get_width(IntPtr p_mi);

        /// <summary>
        /// Get the current video scaling factor
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <returns>
        /// Current scaling factor
        /// </returns>
        /// <remarks>
        /// See also libvlc_video_set_scale.
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_scale", CallingConvention = CallingConvention.Cdecl)]
        public static extern float libvlc_video_get_scale(IntPtr p_mi);

        /// <summary>
        /// Set the video scaling factor (0.0 = Scale to window, 1.0 = Original size etc)
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <param name="f_factor">
        /// The scaling factor (0.0 = Scale to window, 1.0 = Original size etc)
        /// </param>
        /// <remarks>
        /// Call libvlc_video_get_scale to find out the current video scaling factor.
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_scale", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_scale(IntPtr p_mi, float f_factor);

        /// <summary>
        /// Get the current video aspect ratio as a string
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <returns>
        /// The Current Aspect Ratio
        /// </returns>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_aspect_ratio", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_video_get_aspect_ratio(IntPtr p_mi);

        /// <summary>
        /// Set the video aspect ratio to a human readable 
        /// string
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <param name="psz_aspect">The aspect ratio string</param>
        /// <remarks>
        /// Ex:- 4:3 - 16:9 etc, or pass null to reset to auto.
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_aspect_ratio", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_aspect_ratio(IntPtr p_mi, string psz_aspect);

        /// <summary>
        /// Get the number of available video tracks
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <returns>
        /// Number of available video tracks (int)
        /// </returns>
        /// <remarks>
        /// -1 if no track (this is not an error)
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_track_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_video_get_track_count(IntPtr p_mi);

        /// <summary>
        /// Get current video track
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <returns>
        /// The current video track ID
        /// </returns>
        /// <remarks>
        /// -1 if no active input
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_track", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_video_get_track(IntPtr p_mi);

        /// <summary>
        /// Set current video track
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <param name="i_track">video track ID</param>
        /// <returns>
        /// returns -1 on error
        /// </returns>
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_track", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_video_set_track(IntPtr p_mi, int i_track);

        /// <summary>
        /// Get the description of available video tracks
        /// </summary>
        /// <param name="p_media_player">Media Player Object</param>
        /// <returns>
        /// The Pointer to Track Description List
        /// </returns>
        /// <remarks>
        /// NOTE:- You *MUST* release this resource, else it will cause 
        /// many many memory leaks.
        /// 
        /// I.E. use the libvlc_track_description_release function.
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_track_description", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_video_get_track_description(IntPtr p_media_player);

        /// <summary>
        /// Take a snapshot of the current video window
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <param name="num">Number of the video output (typically 0)</param>
        /// <param name="psz_filepath">The path where to save the snapshot</param>
        /// <param name="i_width">
        /// The width of the snapshot to save, 
        /// or 0 to keep unchanged
        /// </param>
        /// <param name="i_height">
        /// The height of the snapshot to save, 
        /// or 0 to keep unchaged
        /// </param>
        /// <returns>
        /// error if encode/write couldnt take place
        /// </returns>
        [DllImport("libvlc", EntryPoint = "libvlc_video_take_snapshot", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_video_take_snapshot(
            IntPtr p_mi,
            uint num,
            [MarshalAs(UnmanagedType.LPArray)]byte[] psz_filepath,
            uint i_width,
            uint i_height);

        /// <summary>
        /// Enable or disable deinterlace filter
        /// </summary>
        /// <param name="p_mi">Media Player object</param>
        /// <param name="psz_mode">
        /// A string of deinterlace filter name or null to disable deinterlacing
        /// 
        /// Possible filter mode strings:-
        /// ----------------------------
        /// blend
        /// bob
        /// discard
        /// linear
        /// mean
        /// x
        /// yadif
        /// yadif2x
        /// </param>
        /// <remarks>
        /// If you pass psz_mode as null you will disable the deinterlace 
        /// filter
        /// 
        /// NOTE:- the supplied filter string is not validated.
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_deinterlace", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_deinterlace(IntPtr p_mi, string psz_mode);

        /// <summary>
        /// Set new teletext page to retrieve.
        /// </summary>
        /// <param name="p_media_player">Media Player Object</param>
        /// <param name="i_page">teletex page number requested. This value can be 0 to disable teletext, a number in the range ]0;1000[ or PAGE_X where X is between 100 and 899.  To disable it (when selecting the input) libvlc_video_set_teletext() call with 0 as argument.
        /// </param>
        /// <remarks>
        /// Teletext pages are never displayed by the most vlc core,  as an intermediate module could render them in video output.  Therefore those pages are not selectable with SPU track selections functions.  
        /// Instead, this function allows one to select the teletext page to be rendered.
        ///     0    - disable
        ///      X    - page number
        ///      0x1XX  - marked page number XX
        ///      PAGE_X - again page number X
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_teletext", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_teletext(IntPtr p_media_player, int i_page);

        /// <summary>
        /// Get current teletext page requested or 0 if it is disabled.  Teletext is disabled by default, call libvlc_video_set_teletext to set it active.
        /// </summary>
        /// <param name="p_media_player">Media Player Object</param>
        /// <returns>
        /// The current teletext page requested
        /// </returns>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_teletext", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_video_get_teletext(IntPtr p_media_player);

        /// <summary>
        /// Toggle teletext transparent status on video output
        /// </summary>
        /// <param name="p_media_player">Media Player Object</param>
        /// <remarks>
        /// Toggle teletext transparency
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_toggle_teletext", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_toggle_teletext(IntPtr p_media_player);

        /// <summary>
        /// Set video crop filter geometry
        /// </summary>
        /// <param name="p_media_player">Media Player Object</param>
        /// <param name="psz_geometry">The crop filter geometry</param>
        /// <remarks>
        /// E.g. 16:9
        /// Set psz_geometry to null to clear.
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_crop_geometry", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_crop_geometry(IntPtr p_media_player, [MarshalAs(UnmanagedType.LPStr)]string psz_geometry);

        /// <summary>
        /// Get the current video crop filter geometry
        /// </summary>
        /// <param name="p_media_player">Media Player Object</param>
        /// <returns>
        /// The crop filter geometry string
        /// </returns>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_crop_geometry", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_video_get_crop_geometry(IntPtr p_media_player);

        #region Subtitles

        /// <summary>
        /// Get the number of available video subtitles.
        /// </summary>
        /// <param name="p_media_player">Media Player Object</param>
        /// <returns>
        /// The number of available video subtitles (-1 if no subtitle, 0 if subtitles disabled)
        /// </returns>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_spu_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_video_get_spu_count(IntPtr p_media_player);

        /// <summary>
        /// Set new subtitle File
        /// </summary>
        /// <param name="p_media_player">Media Player Object</param>
        /// <param name="psz_subtitle">Subtitle file path</param>
        /// <returns>
        /// Boolean
        /// </returns>
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_subtitle_file", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_video_set_subtitle_file(IntPtr p_media_player, string psz_subtitle);

        /// <summary>
        /// Get the current video subtitle (-1 if none).
        /// </summary>
        /// <param name="p_media_player">media player object</param>
        /// <returns>Subtitle Track Index.</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_spu", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_video_get_spu(IntPtr p_media_player);

        /// <summary>
        /// Set new video subtitle.
        /// </summary>
        /// <param name="p_media_player">Media Player Object</param>
        /// <param name="i_spu">new subtitle track to select</param>
        /// <returns>0 on success, -1 on error</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_spu", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_video_set_spu(IntPtr p_media_player, int i_spu);

        /// <summary>
        /// Get the description of available video subtitles
        /// </summary>
        /// <param name="p_media_player">media player object</param>
        /// <returns>
        /// The Pointer to the description list
        /// </returns>
        /// <remarks>
        /// NOTE:- you *MUST* free after use else big memory leaks
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_spu_description", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_video_get_spu_description(IntPtr p_media_player);

        #endregion Subtitles

        #region Titles
        /// <summary>
        /// Get the number of available video titles
        /// </summary>
        /// <param name="p_media_player">Media Player Object</param>
        /// <returns>
        /// The number of avilable titles
        /// </returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_title_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_media_player_get_title_count(IntPtr p_media_player);

        /// <summary>
        /// Get title description
        /// </summary>
        /// <param name="p_media_player">Media Player Object</param>
        /// <returns>
        /// The Pointer to title description object
        /// </returns>
        /// <remarks>
        /// Memory Must be released after use
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_title_description", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr libvlc_video_get_title_description(IntPtr p_media_player);
        #endregion Titles
    }
}

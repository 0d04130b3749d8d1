using System;
using System.Runtime.InteropServices;


namespace VideoLan
{
    internal static class LibVlcMediaPlayer
    {

        /// <summary>
        /// Create an empty Media Player object
        /// </summary>
        /// <param name="libvlc_instance">LibVLC instance</param>
        /// <returns>Media Player Object or 0 if error</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_new", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_player_new(IntPtr libvlc_instance);

        /// <summary>
        /// Create a Media Player object from a Media
        /// </summary>
        /// <param name="p_md">The media.  Afterwards the p_md can be safely destroyed.</param>
        /// <returns>Pointer to Media Player Object</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_new_from_media", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_player_new_from_media(IntPtr p_md);

        /// <summary>
        /// Release a Media Player object
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_release", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_release(IntPtr p_mi);

        /// <summary>
        /// Retain a reference to a Media Player object.  Use libvlc_media_player_release() to decrement the reference count
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_retain", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_retain(IntPtr p_mi);

        /// <summary>
        /// Set the media that will be used by the media_player.  If any, previous md will be released.
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <param name="p_md">The Media</param>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_media", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_media(IntPtr p_mi, IntPtr p_md);

        /// <summary>
        /// Get the media used by the media_player.
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <returns>The media associated with p_mi, or 0 if no media is associated</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_media", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_player_get_media(IntPtr p_mi);

        /// <summary>
        /// Get the Event Manager for a Media Player object
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <returns>The Event Manager</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_event_manager", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_player_event_manager(IntPtr p_mi);

        /// <summary>
        /// Is Playing
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <returns></returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_is_playing", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_media_player_is_playing(IntPtr p_mi);

        /// <summary>
        /// Play
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <returns></returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_play", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_media_player_play(IntPtr p_mi);

        /// <summary>
        /// Pause or resume (no effect if there is no media)
        /// </summary>
        /// <param name="mp">Media Player Object</param>
        /// <param name="do_pause">
        /// play/resume if zero, 
        /// pause if non-zero
        /// </param>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_pause", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_pause(IntPtr mp, int do_pause);

        /// <summary>
        /// Toggle pause (no effect if there is no media)
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_pause", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_pause(IntPtr p_mi);

        /// <summary>
        /// Stop (no effect is there is no media)
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_stop", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_stop(IntPtr p_mi);

        /// <summary>
        /// Set the HWND where the media player should render its video output.
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <param name="drawable">
        /// The Frame Object where the renderer will draw to.
        /// I.E. The MediaPlay Control
        /// </param>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_hwnd", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_hwnd(IntPtr p_mi, IntPtr drawable);

        /// <summary>
        /// Return the current Media Player HWND
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <returns>The HWND of the Media Player</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_hwnd", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_player_get_hwnd(IntPtr p_mi);

        /// <summary>
        /// Get movie length in milliseconds.
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <returns>The movie length in milliseconds, or -1 if there is no media</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_length", CallingConvention = CallingConvention.Cdecl)]
        public static extern long libvlc_media_player_get_length(IntPtr p_mi);

        /// <summary>
        /// Get movie time (in ms)
        /// </summary>
        /// <param name="p_mi">Media Player Object</param>
        /// <returns>The movie time in milliseconds, or -1 if there is no media</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern long libvlc_media_player_get_time(IntPtr p_mi);

        /// <summary>
        /// Set movie time (in ms)
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <param name="i_time">
        /// The movie time (in ms).  No effect if there is no 
        /// media object associated with the media player.
        /// </param>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_time(IntPtr p_mi, long i_time);

        /// <summary>
        /// Get movie position between 0 (for the start of movie), and 1 (for the end of movie).
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <returns>
        /// Movie position, or -1. in case of error
        /// </returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_position", CallingConvention = CallingConvention.Cdecl)]
        public static extern float libvlc_media_player_get_position(IntPtr p_mi);

        /// <summary>
        /// Set movie position.  No effect if there is no media object associated with the media player.
        /// Accepts any movie position relative to 0 (beginning of movie), and 1 (end of movie).
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <param name="f_pos">
        /// Movie position in the range of 0 and 1.
        /// </param>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_position", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_position(IntPtr p_mi, float f_pos);

        /// <summary>
        /// Can the media player play?
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <returns>
        /// true/false
        /// </returns>
        /// <remarks>
        /// Applies to movie being played etc.  It will return false 
        /// if we can *not* set the item to play; for example, if the item 
        /// is already playing.
        /// NOTE  - IsPlaying returns the same value as will_play if the 
        /// item state is not set as playing or paused.  
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_will_play", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_media_player_will_play(IntPtr p_mi);

        /// <summary>
        /// Get the movie play rate.
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <returns>Movie play rate</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_rate", CallingConvention = CallingConvention.Cdecl)]
        public static extern float libvlc_media_player_get_rate(IntPtr p_mi);

        /// <summary>
        /// Set movie play rate (Speed)
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <param name="rate">Movie play rate to set</param>
        /// <returns>
        /// 0 if slowing down worked, -1 if not (absolute speed unchanged)
        /// </returns>
        /// <remarks>
        /// Playback rate should be in the range .125 .. 4.
        /// </remarks>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_rate", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_media_player_set_rate(IntPtr p_mi, float rate);

        /// <summary>
        /// Return the current movie state.
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <returns>The current movie state as in libvlc_state_t</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_state", CallingConvention = CallingConvention.Cdecl)]
        public static extern VlcMediaState libvlc_media_player_get_state(IntPtr p_mi);

        /// <summary>
        /// Get movie fps rate
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <returns>Frames per second or 0, in case there was no media</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_fps", CallingConvention = CallingConvention.Cdecl)]
        public static extern float libvlc_media_player_get_fps(IntPtr p_mi);

        /// <summary>
        /// Is media player seekable?
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <returns></returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_is_seekable", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_media_player_is_seekable(IntPtr p_mi);

        /// <summary>
        /// Can the media player pause the movie?
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <returns>
        /// true/false
        /// </returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_can_pause", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_media_player_can_pause(IntPtr p_mi);

        /// <summary>
        /// Display the next frame (if supported)
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_next_frame", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_next_frame(IntPtr p_mi);

        /// <summary>
        /// Get the number of video outputs of the media player
        /// </summary>
        /// <param name="p_mi">The Media Player Object</param>
        /// <returns>
        /// Number of video outputs
        /// </returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_has_vout", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint libvlc_media_player_has_vout(IntPtr p_mi);

        #region Video Chapters
        /// <summary>
        /// Returns the chapter currently playing in the current title, or -1 when there is no
        /// media, so check for a negative value before using it as an index.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_chapter", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int libvlc_media_player_get_chapter(IntPtr p_media_player);

        /// <summary>
        /// The result is the head of a native libvlc_track_description_t list, or zero when there
        /// is nothing to describe. Release it with libvlc_track_description_release after reading
        /// it.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_chapter_description", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr libvlc_video_get_chapter_description(IntPtr p_media_player);

        /// <summary>
        /// </summary>
        /// <param name="p_media_player"></param>
        /// <returns>
        /// Number of chapters in title, or -1.
        /// </returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_chapter_count_for_title", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_media_player_get_chapter_count_for_title(IntPtr p_media_player, int i_title);

        /// <summary>
        /// </summary>
        /// <param name="p_media_player"></param>
        /// <returns>
        /// Number of chapters, or -1.
        /// </returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_chapter_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_media_player_get_chapter_count(IntPtr p_media_player);

        /// <summary>
        /// The chapter number belongs to the current title, so a value taken from one title need
        /// not be valid after a title change.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_chapter", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_chapter(IntPtr p_media_player, int chapter);


        /// <summary>
        /// Moves relative to the current chapter, so the result depends on which chapter is playing
        /// when the call is made.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_next_chapter", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_next_chapter(IntPtr p_media_player);


        [DllImport("libvlc", EntryPoint = "libvlc_media_player_previous_chapter", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_previous_chapter(IntPtr p_media_player);
        #endregion

        /// <summary>
        /// Frees a whole description list from its head node in one call. Pass only the pointer
        /// returned by a get_*_description call, never a p_next taken from inside the list, and
        /// pass it once. Copy any psz_name text you need into managed strings before this call,
        /// because every node and its name are gone afterwards.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_track_description_release", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_track_description_release(IntPtr p_track_description);

        #region Titles

        /// <summary>
        /// Returns -1 when there is no media, so a count of 0 and a failed query are different
        /// results.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_title_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_media_player_get_title_count(IntPtr p_media_player);



        /// <summary>
        /// Returns the current title number, or -1 when there is no media.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_title", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_media_player_get_title(IntPtr p_media_player);


        /// <summary>
        /// Chapter numbers read before this call refer to the previous title and should be read
        /// again afterwards.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_title", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_title(IntPtr p_media_player, int title);
        #endregion
    }
}

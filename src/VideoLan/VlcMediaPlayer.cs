using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace VideoLan
{
    /// <summary>
    /// A libvlc media player (libvlc_media_player_t). StateChanged and PositionChanged are raised
    /// on libVLC's threads, so UI handlers must Invoke.
    /// </summary>
    public class VlcMediaPlayer : IDisposable
    {
        internal IntPtr p_mi;
        private VideoLanClient client;
        private VlcEventManager eventManager;
        private VlcAudio audio;

        /// <summary>
        /// Weak handle to this player, handed to libvlc as the events' user data.
        /// </summary>
        private GCHandle self;

        /// <summary>
        /// One callback for every player, kept in a static field so libvlc never calls a collected
        /// delegate, even while a dropped player waits for its finalizer.
        /// </summary>
        private static readonly VlcCallback callback = new VlcCallback(OnEvent);

        /// <summary>
        /// The player events that StateChanged reports, with the state each one means.
        /// </summary>
        private static readonly Dictionary<VlcEventType, VlcMediaState> states = new Dictionary<VlcEventType, VlcMediaState>
        {
            { VlcEventType.libvlc_MediaPlayerNothingSpecial, VlcMediaState.NothingSpecial },
            { VlcEventType.libvlc_MediaPlayerOpening, VlcMediaState.Opening },
            { VlcEventType.libvlc_MediaPlayerBuffering, VlcMediaState.Buffering },
            { VlcEventType.libvlc_MediaPlayerPlaying, VlcMediaState.Playing },
            { VlcEventType.libvlc_MediaPlayerPaused, VlcMediaState.Paused },
            { VlcEventType.libvlc_MediaPlayerStopped, VlcMediaState.Stopped },
            { VlcEventType.libvlc_MediaPlayerEndReached, VlcMediaState.Ended },
            { VlcEventType.libvlc_MediaPlayerEncounteredError, VlcMediaState.Error }
        };

        public event EventHandler<StateChangedEventArgs> StateChanged;
        public event EventHandler<PositionChangedEventArgs> PositionChanged;

        internal VlcMediaPlayer(VideoLanClient client, IntPtr p_mi)
        {
            this.client = client;
            this.p_mi = p_mi;
            audio = new VlcAudio(this);
            self = GCHandle.Alloc(this, GCHandleType.Weak);
            eventManager = new VlcEventManager(LibVlcMediaPlayer.libvlc_media_player_event_manager(p_mi));
            foreach (VlcEventType type in states.Keys)
                eventManager.AttachEvent(type, callback, GCHandle.ToIntPtr(self));
            eventManager.AttachEvent(VlcEventType.libvlc_MediaPlayerPositionChanged, callback, GCHandle.ToIntPtr(self));
        }

        /// <summary>
        /// Stops and releases the player when it is dropped without Dispose.
        /// </summary>
        ~VlcMediaPlayer()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Detaches the events (libvlc returns once no callback runs) before releasing the player
        /// once; a second Dispose or the finalizer after Dispose does nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (p_mi != IntPtr.Zero)
            {
                foreach (VlcEventType type in states.Keys)
                    eventManager.DetachEvent(type, callback, GCHandle.ToIntPtr(self));
                eventManager.DetachEvent(VlcEventType.libvlc_MediaPlayerPositionChanged, callback, GCHandle.ToIntPtr(self));
                self.Free();
                LibVlcMediaPlayer.libvlc_media_player_release(p_mi);
            }
            p_mi = IntPtr.Zero;
        }

        private static void OnEvent(ref VlcCallbackArgs Event, IntPtr UserData)
        {
            VlcMediaPlayer player = GCHandle.FromIntPtr(UserData).Target as VlcMediaPlayer;
            if (player == null)
                return;
            if (Event.type == VlcEventType.libvlc_MediaPlayerPositionChanged)
            {
                EventHandler<PositionChangedEventArgs> positionChanged = player.PositionChanged;
                if (positionChanged != null)
                    positionChanged(player, new PositionChangedEventArgs(Event.u.media_player_position_changed.new_position));
            }
            else
            {
                EventHandler<StateChangedEventArgs> stateChanged = player.StateChanged;
                if (stateChanged != null)
                    stateChanged(player, new StateChangedEventArgs(states[Event.type]));
            }
        }

        /// <summary>
        /// Sets the media to play; the player keeps its own reference, so the caller may dispose it.
        /// </summary>
        public void Load(VlcMedia media)
        {
            LibVlcMediaPlayer.libvlc_media_player_set_media(p_mi, media.p_media);
        }

        public void Play()
        {
            LibVlcMediaPlayer.libvlc_media_player_play(p_mi);
        }

        public void Stop()
        {
            LibVlcMediaPlayer.libvlc_media_player_stop(p_mi);
        }

        /// <summary>
        /// Toggles pause
        /// </summary>
        public void Pause()
        {
            LibVlcMediaPlayer.libvlc_media_player_pause(p_mi);
        }

        public VlcMediaState State
        {
            get { return LibVlcMediaPlayer.libvlc_media_player_get_state(p_mi); }
        }

        /// <summary>
        /// Time in milliseconds, -1 without media
        /// </summary>
        public long Time
        {
            get { return LibVlcMediaPlayer.libvlc_media_player_get_time(p_mi); }
        }

        /// <summary>
        /// Length in milliseconds, -1 without media
        /// </summary>
        public long Length
        {
            get { return LibVlcMediaPlayer.libvlc_media_player_get_length(p_mi); }
        }

        /// <summary>
        /// Position between 0 and 1
        /// </summary>
        public float Position
        {
            get { return LibVlcMediaPlayer.libvlc_media_player_get_position(p_mi); }
        }

        public bool HasVout
        {
            get { return LibVlcMediaPlayer.libvlc_media_player_has_vout(p_mi) > 0; }
        }

        public float Rate
        {
            get { return LibVlcMediaPlayer.libvlc_media_player_get_rate(p_mi); }
            set { LibVlcMediaPlayer.libvlc_media_player_set_rate(p_mi, value); }
        }

        public VlcAudio Audio
        {
            get { return audio; }
        }

        /// <summary>
        /// Aspect ratio such as "16:9", null for the default
        /// </summary>
        public string AspectRatio
        {
            get { return LibVlcCore.TakeString(LibVlcVideoControls.libvlc_video_get_aspect_ratio(p_mi)); }
            set { LibVlcVideoControls.libvlc_video_set_aspect_ratio(p_mi, value); }
        }

        /// <summary>
        /// Crop geometry such as "16:9" or "720x540+0+18", null for none
        /// </summary>
        public string CropGeometry
        {
            set { LibVlcVideoControls.libvlc_video_set_crop_geometry(p_mi, value); }
        }

        /// <summary>
        /// Teletext page shown, 0 for none
        /// </summary>
        public int Teletext
        {
            set { LibVlcVideoControls.libvlc_video_set_teletext(p_mi, value); }
        }

        public void ToggleTeletext()
        {
            LibVlcVideoControls.libvlc_toggle_teletext(p_mi);
        }

        /// <summary>
        /// Deinterlace filter name (e.g. "blend", "yadif"), null to switch it off
        /// </summary>
        public void SetDeinterlace(string mode)
        {
            LibVlcVideoControls.libvlc_video_set_deinterlace(p_mi, mode);
        }

        /// <summary>
        /// Saves the current picture to filePath (0 keeps width or height); true on success
        /// </summary>
        public bool TakeSnapshot(string filePath, uint width, uint height)
        {
            return LibVlcVideoControls.libvlc_video_take_snapshot(p_mi, 0, Encoding.UTF8.GetBytes(filePath + "\0"), width, height) == 0;
        }

        public int VideoWidth
        {
            get { return LibVlcVideoControls.libvlc_video_get_width(p_mi); }
        }

        public int VideoHeight
        {
            get { return LibVlcVideoControls.libvlc_video_get_height(p_mi); }
        }

        public float Fps
        {
            get { return LibVlcMediaPlayer.libvlc_media_player_get_fps(p_mi); }
        }

        /// <summary>
        /// Id of the audio track playing, -1 for none
        /// </summary>
        public int AudioTrack
        {
            get { return LibVlcAudio.libvlc_audio_get_track(p_mi); }
            set { LibVlcAudio.libvlc_audio_set_track(p_mi, value); }
        }

        public List<VlcTrack> AudioTracks
        {
            get { return ReadTracks(LibVlcAudio.libvlc_audio_get_track_description(p_mi)); }
        }

        /// <summary>
        /// Id of the subtitle track shown, -1 for none
        /// </summary>
        public int SubtitleTrack
        {
            get { return LibVlcVideoControls.libvlc_video_get_spu(p_mi); }
            set { LibVlcVideoControls.libvlc_video_set_spu(p_mi, value); }
        }

        public List<VlcTrack> SubtitleTracks
        {
            get { return ReadTracks(LibVlcVideoControls.libvlc_video_get_spu_description(p_mi)); }
        }

        /// <summary>
        /// Audio output channel, a value of AudioOutputChannel
        /// </summary>
        public int AudioChannel
        {
            get { return LibVlcAudio.libvlc_audio_get_channel(p_mi); }
        }

        /// <summary>
        /// Copies a native track description list and releases it.
        /// </summary>
        private static List<VlcTrack> ReadTracks(IntPtr p_list)
        {
            List<VlcTrack> tracks = new List<VlcTrack>();
            for (IntPtr p = p_list; p != IntPtr.Zero; )
            {
                libvlc_track_description_t track = (libvlc_track_description_t)Marshal.PtrToStructure(p, typeof(libvlc_track_description_t));
                tracks.Add(new VlcTrack(track.i_id, Marshal.PtrToStringAnsi(track.psz_name)));
                p = track.p_next;
            }
            if (p_list != IntPtr.Zero)
                LibVlcMediaPlayer.libvlc_track_description_release(p_list);
            return tracks;
        }
    }
}

namespace VideoLan
{
    /// <summary>
    /// The audio controls of a VlcMediaPlayer
    /// </summary>
    public class VlcAudio
    {
        private VlcMediaPlayer player;

        internal VlcAudio(VlcMediaPlayer player)
        {
            this.player = player;
        }

        /// <summary>
        /// libvlc reports -1 while there is no audio output, which reads as not muted.
        /// </summary>
        public bool Mute
        {
            get { return LibVlcAudio.libvlc_audio_get_mute(player.p_mi) > 0; }
            set { LibVlcAudio.libvlc_audio_set_mute(player.p_mi, value ? 1 : 0); }
        }

        public void ToggleMute()
        {
            LibVlcAudio.libvlc_audio_toggle_mute(player.p_mi);
        }

        /// <summary>
        /// Software volume in percent: 0 is silent, 100 is 0dB, up to 200.
        /// </summary>
        public int Volume
        {
            set { LibVlcAudio.libvlc_audio_set_volume(player.p_mi, value); }
        }
    }
}

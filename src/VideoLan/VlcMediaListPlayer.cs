using System;

namespace VideoLan
{
    /// <summary>
    /// A libvlc media list player (libvlc_media_list_player_t), playing its list through a plain
    /// media player that holds the window.
    /// </summary>
    public class VlcMediaListPlayer
    {
        internal IntPtr p_mlp;
        internal IntPtr p_mp;
        private VideoLanClient client;
        private VlcMediaList playlist;

        internal VlcMediaListPlayer(VideoLanClient client, VlcMediaList playlist, IntPtr p_mlp, IntPtr p_mp)
        {
            this.client = client;
            this.playlist = playlist;
            this.p_mlp = p_mlp;
            this.p_mp = p_mp;
            LibVlcMediaListPlayer.libvlc_media_list_player_set_media_list(p_mlp, playlist.p_list);
            LibVlcMediaListPlayer.libvlc_media_list_player_set_media_player(p_mlp, p_mp);
        }
    }
}

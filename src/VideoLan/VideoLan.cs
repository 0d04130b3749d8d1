/*
 * Gives managed shapes to libvlc event payloads and enumerations, so values crossing the native
 * boundary can be read directly. Each payload struct uses sequential layout, so its fields sit at
 * offsets fixed by declaration order and type, and a native payload can be viewed as the struct
 * whose layout matches. VlcEventType groups event codes by source in blocks at multiples of 0x100.
 * VlcMediaState is the return type of libvlc_media_player_get_state, so each member's integer
 * value must match its native counterpart. The payload structs come in two parallel sets, one
 * prefixed s_.
 */
using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// The field is private and typed as VlcMeta, an int-backed enum, so the struct is four bytes
    /// and the native meta kind reads as one of the VlcMeta names.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_meta_changed
    {
        private VlcMeta meta_type;
    }
    /// <summary>
    /// With no access modifier the pointer is private; the struct is one pointer wide, four or
    /// eight bytes depending on process bitness.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_subitem_added
    {
        IntPtr p_media;
    };
    /// <summary>
    /// The duration is a 64-bit long, the same width as the millisecond values that
    /// libvlc_media_player_get_length returns.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_duration_changed
    {
        public long new_duration;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_preparsed_changed
    {
        public int new_status;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_freed
    {
        public IntPtr p_media;
    }
    /// <summary>
    /// Reuses VlcMediaState, so a native state code maps straight onto it; for example, 3 reads as
    /// Playing.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_state_changed
    {
        public VlcMediaState new_state;
    }
    /// <summary>
    /// The float position uses the same 0-to-1 scale as libvlc_media_player_get_position, so 0.5 is
    /// the midpoint of the media.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_player_position_changed
    {
        public float new_position;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_player_time_changed
    {
        public long new_time;
    }
    /// <summary>
    /// The seekable and pausable flags are ints, nonzero for true, matching the int results of
    /// is_seekable and can_pause.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_player_seekable_changed
    {
        public int new_seekable;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_player_pausable_changed
    {
        public int new_pausable;
    }
    /// <summary>
    /// The filename is a raw native string pointer, not a managed string, so turning it into text
    /// needs marshalling such as Marshal.PtrToStringAnsi.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_player_snapshot_taken
    {
        public IntPtr psz_filename;
    }
    /// <summary>
    /// The pointer comes first, then the index. With sequential layout and default packing the
    /// struct is 16 bytes in a 64-bit process (8 pointer, 4 int, 4 padding) and 8 bytes in a 32-bit
    /// one. Reordering the fields would move the index offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_list_item_added
    {
        public IntPtr p_media;
        public int index;
    };
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_list_will_add_item
    {
        public IntPtr p_media;
        public int index;
    };
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_list_item_deleted
    {
        public IntPtr p_media;
        public int index;
    };
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_list_will_delete_item
    {
        public IntPtr p_media;
        public int index;
    };
    /// <summary>
    /// The list-view structs repeat the list structs' pointer-plus-index shape field for field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_list_view_item_added
    {
        public IntPtr p_media;
        public int index;
    };
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_list_view_will_add_item
    {
        public IntPtr p_media;
        public int index;
    };
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_list_view_item_deleted
    {
        public IntPtr p_media;
        public int index;
    };
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_list_view_will_delete_item
    {
        public IntPtr p_media;
        public int index;
    };
    /// <summary>
    /// Each discoverer struct holds a single pointer-sized field, so its size follows process
    /// bitness.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_media_discoverer_started
    {
        public IntPtr unused;
    };
    [StructLayout(LayoutKind.Sequential)]
    internal struct media_media_discoverer_ended
    {
        public IntPtr unused;
    };

    /* libvlc_state_t */

    /// <summary>
    /// Defines the possible status of the libvlc engine
    /// </summary>
    /// <remarks>
    /// Based on the Enumerated VLC State
    /// </remarks>
    public enum VlcMediaState { NothingSpecial = 0, Opening, Buffering, Playing, Paused, Stopped, Ended, Error }

    /// <summary>
    /// Codes are grouped by source. Descriptor events count up from 0, and each later group
    /// restarts at its own multiple of 0x100, with each unassigned member one more than the
    /// previous. For example, libvlc_MediaPlayerPlaying is 0x100 + 4 = 0x104,
    /// libvlc_MediaPlayerLengthChanged is 0x111, and libvlc_MediaListWillAddItem is 0x201.
    /// </summary>
    public enum VlcEventType
    {
        // MediaDescriptor
        libvlc_MediaMetaChanged,
        libvlc_MediaSubItemAdded,
        libvlc_MediaDurationChanged,
        libvlc_MediaParsedChanged,
        libvlc_MediaFreed,
        libvlc_MediaStateChanged,
        // MediaPlayer
        libvlc_MediaPlayerMediaChanged = 0x100,
        libvlc_MediaPlayerNothingSpecial,
        libvlc_MediaPlayerOpening,
        libvlc_MediaPlayerBuffering,
        libvlc_MediaPlayerPlaying,
        libvlc_MediaPlayerPaused,
        libvlc_MediaPlayerStopped,
        libvlc_MediaPlayerForward,
        libvlc_MediaPlayerBackward,
        libvlc_MediaPlayerEndReached,
        libvlc_MediaPlayerEncounteredError,
        libvlc_MediaPlayerTimeChanged,
        libvlc_MediaPlayerPositionChanged,
        libvlc_MediaPlayerSeekableChanged,
        libvlc_MediaPlayerPausableChanged,
        libvlc_MediaPlayerTitleChanged,
        libvlc_MediaPlayerSnapshotTaken,
        libvlc_MediaPlayerLengthChanged,
        // MediaList
        libvlc_MediaListItemAdded = 0x200,
        libvlc_MediaListWillAddItem,
        libvlc_MediaListItemDeleted,
        libvlc_MediaListWillDeleteItem,
        // MediaListView
        libvlc_MediaListViewItemAdded = 0x300,
        libvlc_MediaListViewWillAddItem,
        libvlc_MediaListViewItemDeleted,
        libvlc_MediaListViewWillDeleteItem,
        // MediaListPlayer
        libvlc_MediaListPlayerPlayed = 0x400,
        libvlc_MediaListPlayerNextItemSet,
        libvlc_MediaListPlayerStopped,
        // MediaDiscoverer
        libvlc_MediaDiscovererStarted = 0x500,
        libvlc_MediaDiscovererEnded,
        // VLM
        libvlc_VlmMediaAdded = 0x600,
        libvlc_VlmMediaRemoved,
        libvlc_VlmMediaChanged,
        libvlc_VlmMediaInstanceStarted,
        libvlc_VlmMediaInstanceStopped,
        libvlc_VlmMediaInstanceStatusInit,
        libvlc_VlmMediaInstanceStatusOpening,
        libvlc_VlmMediaInstanceStatusPlaying,
        libvlc_VlmMediaInstanceStatusPause,
        libvlc_VlmMediaInstanceStatusEnd,
        libvlc_VlmMediaInstanceStatusError
    }


    /// <summary>
    /// The s_ set starts here; like media_meta_changed this holds one VlcMeta field, but exposes it
    /// publicly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_meta_changed
    {
        public VlcMeta meta_type;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_sub_item_added
    {
        public IntPtr new_child;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_duration_changed
    {
        public long new_duration;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_parsed_changed
    {
        public int new_status;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_freed
    {
        public IntPtr md;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_state_changed
    {
        public VlcMediaState new_state;
    }
    /// <summary>
    /// A buffering payload holding one float, which the unprefixed set has no counterpart for.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_player_buffering
    {
        public float new_cache;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_player_position_changed
    {
        public float new_position;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_player_time_changed
    {
        public long new_time;
    }
    /// <summary>
    /// The new title index is an int, the same type libvlc_media_player_get_title returns.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_player_title_changed
    {
        public int new_title;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_player_seekable_changed
    {
        public int new_seekable;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_player_pausable_changed
    {
        public int new_pausable;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_player_length_changed
    {
        public long new_length;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_player_media_changed
    {
        public IntPtr new_media;
    }

    /// <summary>
    /// Enumerates all the possible Meta Data Types
    /// </summary>
    public enum VlcMeta
    {
        /// <summary>
        /// Title is 0 and each following name counts up by one, so TrackID is 16; meta_type values
        /// read from native payloads depend on this order.
        /// </summary>
        Title,
        Artist,
        Genre,
        CopyRight,
        Album,
        TrackNumber,
        Description,
        Rating,
        Date,
        Setting,
        URL,
        Language,
        NowPlaying,
        Publisher,
        EncodedBy,
        ArtworkURL,
        TrackID
    };

    /// <summary>
    /// Like media_list_item_added but with the pointer named item; layout and size are the same.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_list_item_added
    {
        public IntPtr item;
        public int index;
    };
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_list_will_add_item
    {
        public IntPtr item;
        public int index;
    };
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_list_item_deleted
    {
        public IntPtr item;
        public int index;
    };
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_list_will_delete_item
    {
        public IntPtr item;
        public int index;
    };
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_list_player_next_item_set
    {
        public IntPtr item;
    };
    /// <summary>
    /// Both fields are native string pointers, media name first, so the struct is two pointers
    /// wide: 16 bytes in a 64-bit process.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_vlm_media_event
    {
        public IntPtr psz_media_name;
        public IntPtr psz_instance_name;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct s_media_player_snapshot_taken
    {
        public IntPtr psz_filename;
    };

    /// <summary>
    /// Enumerates the Playback Modes
    /// </summary>
    public enum VlcPlaybackMode { Default, Loop, Repeat };


    /// <summary>
    /// Enumerates the media descriptor types
    /// </summary>
    public enum VlcMediaType { MRL, FilePath, Empty }
}

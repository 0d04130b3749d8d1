/*
 * Holds one channel's playback settings: the selected video, audio and subtitle stream PIDs, plus
 * zoom, mask and vertical offset values. The constructor calls Clear, so a new instance and a
 * cleared one hold the same defaults.
 */
namespace MulticastTV
{
    public class ChanSettings
    {
        private int _videoPID = -1;
        private int _audioPID = -1;
        private int _subtitlesPID = -1;
        private float _zoom = 1.0f;
        private float _mask = 1.0f;
        private int _vertOffset = 0;

        public ChanSettings()
        {
            Clear();
        }

        public int VideoPID
        {
            get { return _videoPID; }
            set { _videoPID = value; }
        }

        public int AudioPID
        {
            get { return _audioPID; }
            set { _audioPID = value; }
        }

        public int SubtitlesPID
        {
            get { return _subtitlesPID; }
            set { _subtitlesPID = value; }
        }

        public float Zoom
        {
            get { return _zoom; }
            set { _zoom = value; }
        }
        
        public float Mask
        {
            get { return _mask; }
            set { _mask = value; }
        }

        public int VertOffset
        {
            get { return _vertOffset; }
            set { _vertOffset = value; }
        }

        /// <summary>
        /// Resets every field to the same values as the field initializers: -1 for each PID, 1.0
        /// for zoom and mask, and 0 for the offset. Keep both sets of defaults in step.
        /// </summary>
        public void Clear()
        {
            _videoPID = -1;
            _audioPID = -1;
            _subtitlesPID = -1;
            _zoom = 1.0f;
            _mask = 1.0f;
            _vertOffset = 0;
        }
    }
}

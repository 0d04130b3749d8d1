/*
 * Per-channel playback settings kept as plain get/set properties over private fields. The
 * constructor calls Clear, which fills in sentinel defaults. ChannelSettings reads these objects
 * from a text file and writes them back, field by field.
 */
using System.Windows.Forms;
using MulticastTV;
using System.Xml.Serialization;
using MulticastTV.Properties;

namespace MulticastTV
{
    public class ChannelSetting
    {
        /// <summary>
        /// Clear does not touch the channel number or name, so these two keep their values after a
        /// reset.
        /// </summary>
        private int _channelNumber;
        private string _channelName;
        private string _aspectRatio;
        private string _cropGeometry;
        private float _maskRatio;
        private string _mode;
        private int _subtitlePID;
        private int _audioPID;
        private int _videoPID;
        private int _volume;
        private float _zoom;
        private bool _overscan;
        private bool _deinterlace;
        private int _vertOffset;

        /// <summary>
        /// Clear runs here so that a new object already holds the sentinel defaults, and not the
        /// language's zeros, before any property is set.
        /// </summary>
        public ChannelSetting()
        {
            Clear();
        }

        public int ChannelNumber
        {
            get { return _channelNumber; }
            set { _channelNumber = value; }
        }

        public string ChannelName
        {
            get { return _channelName; }
            set { _channelName = value; }
        }

        public string AspectRatio
        {
            get { return _aspectRatio; }
            set { _aspectRatio = value; }
        }

        public string CropGeometry
        {
            get { return _cropGeometry; }
            set { _cropGeometry = value; }
        }

        public float MaskRatio
        {
            get { return _maskRatio; }
            set { _maskRatio = value; }
        }

        public string Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        public int SubtitlePid
        {
            get { return _subtitlePID; }
            set { _subtitlePID = value; }
        }

        public int AudioPid
        {
            get { return _audioPID; }
            set { _audioPID = value; }
        }

        public int VideoPid
        {
            get { return _videoPID; }
            set { _videoPID = value; }
        }

        public int Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }

        public float Zoom
        {
            get { return _zoom; }
            set { _zoom = value; }
        }

        public bool Overscan
        {
            get { return _overscan; }
            set { _overscan = value; }
        }

        public bool Deinterlace
        {
            get { return _deinterlace; }
            set { _deinterlace = value; }
        }

        public int VertOffset
        {
            get { return _vertOffset; }
            set { _vertOffset = value; }
        }

        /// <summary>
        /// Resets every setting except the channel number and name. PIDs, volume and zoom become
        /// -1, the same value ChannelSettings.loadFromFile stores when one of those fields fails to
        /// parse. Mask ratio becomes 1.0, the strings become empty, overscan becomes false and the
        /// vertical offset becomes 0.
        /// </summary>
        public void Clear()
        {
            _aspectRatio = "";
            _cropGeometry = "";
            _maskRatio = 1.0f;
            _mode = "";
            _subtitlePID = -1;
            _audioPID = -1;
            _videoPID = -1;
            _volume = -1;
            _zoom = -1;
            _overscan = false;
            // Entries loaded from the file do not keep this default: loadFromFile stores false
            // when a line's deinterlace field fails to parse.
            _deinterlace = true;
            _vertOffset = 0;
        }
    }
}

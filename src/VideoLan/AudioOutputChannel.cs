/*
 * Audio output channel modes numbered 1 to 5, with Error set to -1.
 */
using System.Windows.Forms;

namespace VideoLan
{
    public enum AudioOutputChannel
    {
        Error = -1,
        Stereo = 1,
        RStereo = 2,
        Left = 3,
        Right = 4,
        Dolbys = 5
    }
}

/*
 * Carries an array of EPG strings. The EpgData setter assigns only when the reference differs,
 * which ends with the same value as a plain assignment.
 */
using System.Xml.Serialization;
using System.Windows.Forms;


namespace MulticastTV
{
    public class epgDeatailsResult
    {
        private string[] epg;
        public string[] EpgData
        {
            get
            {
                return this.epg;
            }
            set
            {
                if ((this.epg != value))
                {
                    this.epg = value;
                }
            }
        }

        public epgDeatailsResult()
        {
           
        }




    }
}

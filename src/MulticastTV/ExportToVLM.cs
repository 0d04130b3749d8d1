/*
 * Produces two matching outputs from the channel menu. Vlm writes VLM "new" and "setup" commands
 * that publish each multicast address as a VOD item. M3u writes a playlist of rtsp links to those
 * items on the given host. Both build item names the same way, with spaces removed, so each link
 * names a published item.
 */
using System;
using System.Data;
using System.IO;

namespace MulticastTV
{

    class ExportToVLM
    {

        public void Vlm(string file)
        {
            StreamWriter sw = File.CreateText(@file);
            int channelnum = 0;
            DataView dv = ChannelTable.menu.Tables["Menu"].DefaultView;
            dv.Sort = "Chan";

            foreach (DataRowView drv in dv)
            {
                string ip = drv[0].ToString();
                int num = (int)drv[1];
                string tvsname = drv[2].ToString();
                string audio = drv[4].ToString();
                    // Rows come in number order, so a row whose number equals the previous row's,
                    // or any row numbered 0, gets its audio language appended in parentheses to
                    // keep its item name distinct. Two rows numbered 7 named "My TV" with
                    // languages en and de become MyTV and MyTV(de).
                    if(channelnum != num && num != 0) {
                        sw.WriteLine("new " + tvsname.Replace(" ", "") + " vod enabled ");
                        sw.WriteLine("setup " + tvsname.Replace(" ", "") + " input udp://@" + ip);
                } else {
                        sw.WriteLine("new " + tvsname.Replace(" ", "") + "(" + audio.Replace(" ", "") + ") vod enabled ");
                        sw.WriteLine("setup " + tvsname.Replace(" ", "") + "(" + audio.Replace(" ", "") + ") input udp://@" + ip);
                }
                 channelnum = num;
            }

            sw.Close();
        }

        public void M3u(string file, string rtpip)
        {
            StreamWriter sw = File.CreateText(@file);
            sw.WriteLine("#EXTM3U");
            int channelnum = 0;
            DataView dv = ChannelTable.menu.Tables["Menu"].DefaultView;
            dv.Sort = "Chan";

            foreach (DataRowView drv in dv)
            {
                int num = (int)drv[1];
                string name = drv[2].ToString();
                string audio = drv[4].ToString();
                
                    // Same test as in Vlm, so each rtsp path here names the item Vlm created for
                    // that row.
                    if (channelnum != num && num != 0)
                {
                    sw.WriteLine("#EXTINF:-1," + num + " - " + name);
                    sw.WriteLine("rtsp://" + rtpip + "/" + name.Replace(" ", ""));
                    }
                    else
                    {
                        sw.WriteLine("#EXTINF:-1," + num + " - " + name + " (" + audio +")");
                        sw.WriteLine("rtsp://" + rtpip + "/" + name.Replace(" ", "") + "("+audio.Replace(" ", "")+")" );
                    }
                    channelnum = num;
                }
                sw.Close();
            }
        }
}

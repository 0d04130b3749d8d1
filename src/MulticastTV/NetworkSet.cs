/*
 * PreserveFavourites saves the menu rows marked as favourites to an XML file before a channel
 * import. After the import it flags again every row whose Name and Audio match a saved one.
 * DumpToFile joins a multicast group on a background thread and writes the MPEG transport packets
 * it receives to a file. It stops when stop is called, when a receive fails or after five seconds
 * of silence.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Net;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Threading;
using System.IO;
using System.Net.Sockets;
namespace MulticastTV
{
    class PreserveFavourites
    {
        string file;
        public PreserveFavourites(string commonAppPath)
        {
            file = commonAppPath + @"\..\favtemp.xml";
        }
        public void saveBeforeImporting()
        {
            // Keeps rows whose column at index 5 is true, sorts them by the column at index 2 and
            // writes them as XML.
            string filter = ChannelTable.menu.Tables["Menu"].Columns[5].ColumnName + "= true";
            DataView dv = new DataView(ChannelTable.menu.Tables["Menu"], filter, ChannelTable.menu.Tables["Menu"].Columns[2].ColumnName, DataViewRowState.CurrentRows);
            dv.ToTable().WriteXml(file);
        }
        /// <summary>
        /// Does nothing when no save exists. A saved row flags every menu row sharing both its Name
        /// and Audio, and a saved row with no match has no effect; the nested loops cost saved rows
        /// × menu rows.
        /// </summary>
        public void restoreAfterImporting()
        {
            DataSet ds = new DataSet();
            if (!File.Exists(file))
                return;
            ds.ReadXml(file);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables["Menu"].Rows)
                {
                    foreach (DataRow menuRow in ChannelTable.menu.Tables["Menu"].Rows)
                    {
                        if (row["Name"].ToString() == menuRow["Name"].ToString() && row["Audio"].ToString() == menuRow["Audio"].ToString())
                        {
                            menuRow["Fav"] = true;
                        }
                    }
                }
            }
        }
    }
    class DumpToFile
    {
        string ip;
        int port;
        string file;
        Socket sock;
        Thread th;
        volatile bool stopCondition;
        int timeout = 5 * 1000;
        /// <summary>
        /// Ip must be 'address:port'; without ':' nothing starts, and a port that fails to parse
        /// becomes 0. The thread is a background thread, so it does not keep the process alive.
        /// </summary>
        public void start(string Ip, string File)
        {
            if (Ip.Contains(":"))
            {
                stopCondition = false;
                this.ip = Ip.Split(":".ToCharArray())[0];
                Int32.TryParse(Ip.Split(":".ToCharArray())[1], out port);
                this.file = File;
                th = new Thread(new ThreadStart(this.receive));
                th.IsBackground = true;
                th.Start();
            }
        }
        /// <summary>
        /// Only sets the flag; receive checks it after each datagram, so capture ends after the
        /// next packet or, on a silent stream, when the 5000 ms timeout fires.
        /// </summary>
        public void stop()
        {
            stopCondition = true;
        }
        private void receive()
        {
            int buffersize = 1500;
            byte[] buffer = new byte[buffersize];
            byte[] copybuffer = new byte[buffersize];
            int received = 0;
            IPAddress ip_addr;
            // An address that does not parse ends the thread before any socket or file is opened.
            if (!IPAddress.TryParse(this.ip, out ip_addr))
                return;

            IPEndPoint endPoint = new IPEndPoint(ip_addr, port);
            EndPoint remoteEP = endPoint;
            // Linux hands a socket bound to an interface address no multicast datagrams; bound to
            // the group itself it receives only that group, joined on that interface below.
            IPEndPoint localEP = new IPEndPoint(Environment.OSVersion.Platform == PlatformID.Unix ? ip_addr : IPAddress.Parse(Globals.interfaceip), port);
            sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // ReuseAddress lets other sockets bind the same local endpoint at the same time.
            sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            try
            {
                sock.Bind(localEP);

            }
            catch (SocketException ex)
            {
                // Any failed bind ends here; an unbound socket would throw on its first receive.
                Console.Write(ex.Message);
                if (sock != null)
                {
                    sock.Close();
                    sock = null;
                }
                return;
            }
            sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, this.timeout);
            // Sending and the group join both use Globals.interfaceip, which must therefore parse
            // as an address.
            sock.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.Parse(Globals.interfaceip).GetAddressBytes());
            try
            {
                sock.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership,
                    new MulticastOption(ip_addr, IPAddress.Parse(Globals.interfaceip)));
            }
            catch (SocketException ex)
            {
                // Only AddressAlreadyInUse abandons the capture; other join errors are ignored and
                // receiving is tried anyway.
                if (ex.SocketErrorCode == SocketError.AddressAlreadyInUse)
                {
                    if (sock != null)
                    {
                        sock.Close();
                        sock = null;
                    }
                    return;
                }
            }
            catch (ArgumentException)
            {   // Mono reports a failed join (a unicast address) this way; the socket still receives.
            }
            try
            {
                // A timeout on the first datagram closes the socket before any file exists, so a
                // silent group leaves no file. Other receive errors leave received at 0, so an
                // empty file is created and closed.
                received = sock.ReceiveFrom(buffer, buffer.Length, SocketFlags.None, ref remoteEP);
            }
            catch (SocketException ex)
            {
                if (ex.SocketErrorCode == SocketError.TimedOut)
                {
                    if (sock != null)
                    {
                        sock.Close();
                        sock = null;
                    }
                    received = 0;
                    return;
                }
            }
            #region WriteFile
            FileStream fStream = null;
            try
            {
                // FileMode.Create replaces any existing file of the same name.
                fStream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.Write, 4096, true);
            }
            catch
            {
                if (sock != null)
                {
                    sock.Close();
                    sock = null;
                }
                if (fStream != null)
                {
                    fStream.Close();
                }
                return;
            }
            // GetBytes returns the int's bytes in machine order, so syncByte[0] is 0x47 on
            // little-endian hosts.
            byte[] syncByte = BitConverter.GetBytes(0x47);
            while (received > 0)
            {
                int offset = 0;
                // A 1500-byte datagram carries up to seven 188-byte transport packets (7 × 188 =
                // 1316). Only whole packets starting with sync byte 0x47 are copied.
                for (int i = 0; i + 188 <= received; i += 188)
                {

                    // Packets without the sync byte are skipped, so later good packets close up in
                    // copybuffer. A 1000-byte datagram yields five packets (940 bytes), and its
                    // last 60 bytes are dropped.
                    if (buffer[i] == syncByte[0])
                    {

                        Array.Copy(buffer, i, copybuffer, offset, 188);

                        offset += 188;
                    }
                    else
                    {
                        Console.Write("Syncbyte not found");
                    }
                }
                // Writes only the bytes collected this round (offset), before the next datagram
                // overwrites copybuffer.
                fStream.Write(copybuffer, 0, offset);
                try
                {
                    received = sock.ReceiveFrom(buffer, buffer.Length, SocketFlags.None, ref remoteEP);
                }
                catch
                {
                    // Any receive error, including the timeout, ends the loop and closes both
                    // socket and file.
                    break;
                }

                if (stopCondition)
                    break;
            }
            #endregion
            if (sock != null)
            {
                sock.Close();
                sock = null;
            }
            if (fStream != null)
            {
                fStream.Close();
            }
        }
    }
}

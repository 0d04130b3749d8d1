using System;
using System.Text;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace MulticastTV
{
    /// <summary>
    /// The machine's network interfaces, found by their IPv4 interface index.
    /// </summary>
    class Interfaces
    {
        /// <summary>
        /// One entry per interface: name, type, status, multicast support and IPv4 addresses.
        /// </summary>
        public string networkInterfaceSummary()
        {
            StringBuilder sb = new StringBuilder();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                sb.Append(adapter.Name + " (" + adapter.NetworkInterfaceType + ", " + adapter.OperationalStatus
                    + ", multicast: " + adapter.SupportsMulticast);
                foreach (UnicastIPAddressInformation addr in adapter.GetIPProperties().UnicastAddresses)
                {
                    if (addr.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        sb.Append(", " + addr.Address);
                    }
                }
                sb.Append("); ");
            }
            return sb.ToString();
        }

        public bool supportsMulticast(int index)
        {
            NetworkInterface adapter = getAdapter(index);
            return adapter != null && adapter.SupportsMulticast;
        }

        /// <summary>
        /// The interface whose IPv4 index is index, or null when there is none.
        /// </summary>
        public NetworkInterface getAdapter(int index)
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (!adapter.Supports(NetworkInterfaceComponent.IPv4))
                {
                    continue;
                }
                IPv4InterfaceProperties props = adapter.GetIPProperties().GetIPv4Properties();
                if (props != null && props.Index == index)
                {
                    return adapter;
                }
            }
            return null;
        }
    }
}

namespace MulticastTV
{
    /// <summary>
    /// One channel as the tree and the table hand it on: its address, name, number, the node
    /// (group) it was picked from and whether it is locked.
    /// </summary>
    public class ChannelData
    {
        private string ip;
        private string name;
        private int num;
        private string node;
        private bool locked;

        public ChannelData(string url, string name, int num, string node, bool locked, bool fav)
        {
            this.ip = url;
            this.name = name;
            this.num = num;
            this.node = node;
            this.locked = locked;
        }

        public string Ip
        {
            get { return ip; }
        }
        public string Name
        {
            get { return name; }
        }
        public int Num
        {
            get { return num; }
        }
        public string Node
        {
            get { return node; }
        }
        public bool Locked
        {
            get { return locked; }
        }
    }
}

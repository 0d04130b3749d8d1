namespace VideoLan
{
    /// <summary>
    /// One audio or subtitle track as libvlc describes it: the id to select it by and its name.
    /// </summary>
    public class VlcTrack
    {
        private int id;
        private string name;

        internal VlcTrack(int id, string name)
        {
            this.id = id;
            this.name = name;
        }

        public int Id
        {
            get { return id; }
        }

        public string Name
        {
            get { return name; }
        }
    }
}

/*
 * Plain holder for a track's number, id and name. All three are set at construction and can be
 * changed afterwards.
 */
namespace MulticastTV
{
    public class TrackGui
    {
        private int num;
        private int id;
        private string name;

        public TrackGui(int _num, int _id, string _name)
        {
            num = _num;
            id = _id;
            name = _name;
        }

        public int Num
        {
            get { return num; }
            set { num = value; }
        }
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}

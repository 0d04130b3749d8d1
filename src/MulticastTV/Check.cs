/*
 * Wraps a single mutable boolean, exposed as correct; the parameterless constructor leaves it
 * false.
 */
using System.Windows.Forms;


namespace MulticastTV
{
    public class Check
    {
        private bool c;
        public Check(bool input)
        {
            c = input;
        }
        public Check(){}
        public bool correct
        {
            get { return c; }
            set { c = value; }
        }
    }
}

/*
 * Callback signature that takes a key code and the full key data.
 */
using System.Windows.Forms;
using System.Web;

namespace MulticastTV
{
    public delegate void EventHandlerDelegate(Keys keyCode, Keys keyData);
}

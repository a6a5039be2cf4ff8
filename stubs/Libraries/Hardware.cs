// Stand-in for the System.Hardware library: puts text on the clipboard. Written from its callers
// (Copy > Volume, Copy > Surface Area).
using System.Windows.Forms;

namespace System
{
    public class Hardware
    {
        public void SetClipboardData(string text)
        {
            Clipboard.SetText(text);
        }
    }
}

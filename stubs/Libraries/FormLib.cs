// Stand-in for the FormLib library: raises Resize when its form is resized. Written from its
// caller in src/b4p.AppStart.cs.
using System;
using System.Windows.Forms;
using Dbasic;

namespace FormLib
{
    public class FormLib
    {
        public event EventHandler Resize;

        public FormLib(Form form, b4p b)
        {
            form.Resize += (s, e) =>
            {
                if (Resize != null) Resize(this, e);
            };
        }
    }
}

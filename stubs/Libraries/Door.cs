// Stand-in for the Door library: Object holds a control, Event raises NewEvent whenever the named
// event of its target fires. Written from its callers in src/b4p.AppStart.cs; only the members they
// use.
using System;
using System.Windows.Forms;

namespace Door
{
    public class Object
    {
        public Object(bool unused) { }

        public object Value { get; private set; }

        public void FromControl(Control control)
        {
            Value = control;
        }
    }

    public class Event
    {
        public event EventHandler NewEvent;

        public Event(object target, string eventName)
        {
            target.GetType().GetEvent(eventName).AddEventHandler(target, new EventHandler((s, e) =>
            {
                if (NewEvent != null) NewEvent(this, e);
            }));
        }
    }
}

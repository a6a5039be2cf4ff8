// Stand-in for the Dbasic runtime's enhanced controls (namespace Dbasic.EnhancedControls): Windows
// Forms controls that b4p creates by name and whose events call the subs registered in b4p.htSubs
// under name + "_" + event. Written from their callers in src/; only the members they use.
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
    public interface IEnhancedControl
    {
        void AddRunTimeEvent(string eventName, string subName);
    }

    // The subs that one control's events call: event name to sub name.
    class EventTable
    {
        readonly b4p b;
        readonly Hashtable subs = new Hashtable();

        public EventTable(b4p b) { this.b = b; }

        public void AddEvents(string name, params string[] events)
        {
            foreach (string e in events) subs[e] = name + "_" + e;
        }

        public void Add(string eventName, string subName)
        {
            subs[eventName.ToLower(b.cul)] = subName;
        }

        public string Fire(string eventName, params string[] args)
        {
            return CEnhancedObject.Call(b, subs[eventName] as string, args);
        }
    }

    public class CEnhancedObject
    {
        readonly b4p b;
        // Each library object, to the name it is registered under.
        public Hashtable htObjectNames = new Hashtable();

        public CEnhancedObject(b4p b) { this.b = b; }

        // Runs the sub of that name when one is registered.
        internal static string Call(b4p b, string subName, params string[] args)
        {
            Delegate sub = subName == null ? null : b.htSubs[subName] as Delegate;
            return sub == null ? "" : (string)sub.DynamicInvoke(args);
        }

        // The one handler of the library objects' events. Each of their types has a single event,
        // so the sub is the object's registered name and that event's name; an object that is no
        // longer registered (the program has closed) is ignored.
        public void HandleEvent(object sender, EventArgs e)
        {
            string name = htObjectNames[sender] as string;
            if (name == null) return;
            EventInfo ev = sender.GetType().GetEvents()[0];
            Call(b, name + "_" + ev.Name.ToLower(b.cul));
        }

        public object GetControlStringOrRef(string module, string name)
        {
            return b.htControls[("__" + module + "_" + name).ToLower(b.cul)];
        }

        public void AddRunTimeEvent(object target, string name, string eventName, string subName)
        {
            EventInfo ev = target.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            ev.AddEventHandler(target, new EventHandler((s, e) => Call(b, subName)));
        }
    }

    public class CEnhancedForm : Form, IEnhancedControl
    {
        public string name;
        public Graphics graphics;
        readonly b4p b;
        readonly EventTable events;

        public CEnhancedForm(b4p b)
        {
            this.b = b;
            events = new EventTable(b);
            ClientSize = new Size(b.screenX, b.screenY);
            BackgroundImageLayout = ImageLayout.Stretch;
            Bitmap background = new Bitmap(b.screenX, b.screenY);
            BackgroundImage = background;
            graphics = Graphics.FromImage(background);
            // Only the main form really closes while the program runs; the others are hidden so
            // that they can be shown again.
            FormClosing += (s, e) =>
            {
                if (this != b.mainForm && !b.quitFlag && e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
            FormClosed += (s, e) =>
            {
                events.Fire("close");
                if (this == b.mainForm) b.CloseProgram();
            };
        }

        public Image MyBitmap
        {
            get { return BackgroundImage; }
            set { BackgroundImage = value; }
        }

        // The first call, at start-up, names the form that b4p hands to Application.Run; every
        // later call shows the form in front.
        public void show()
        {
            if (b.mainForm == null)
            {
                b.shownForm = this;
                b.mainForm = this;
                return;
            }
            Show();
            BringToFront();
            Activate();
        }

        public void close()
        {
            Hide();
        }

        public void AddEvents() { events.AddEvents(name, "close"); }

        public void AddRunTimeEvent(string eventName, string subName) { events.Add(eventName, subName); }
    }

    public class CEnhancedLabel : Label
    {
        public string name;

        public CEnhancedLabel(b4p b) { }

        public bool Transparent
        {
            get { return BackColor == Color.Transparent; }
            set { if (value) BackColor = Color.Transparent; }
        }
    }

    public class CEnhancedTextBox : TextBox, IEnhancedControl
    {
        public string name;
        // Set by a keypress sub to drop the key.
        public bool handled;
        readonly EventTable events;

        public CEnhancedTextBox(b4p b)
        {
            events = new EventTable(b);
            GotFocus += (s, e) => events.Fire("gotfocus");
            KeyPress += (s, e) =>
            {
                handled = false;
                events.Fire("keypress", e.KeyChar.ToString());
                e.Handled = handled;
            };
        }

        public bool multiline
        {
            get { return Multiline; }
            set { Multiline = value; }
        }

        public void AddEvents() { events.AddEvents(name, "gotfocus", "keypress"); }

        public void AddRunTimeEvent(string eventName, string subName) { events.Add(eventName, subName); }
    }

    public class CEnhancedCombo : ComboBox, IEnhancedControl
    {
        public string name;
        readonly EventTable events;

        public CEnhancedCombo(b4p b)
        {
            events = new EventTable(b);
            DropDownStyle = ComboBoxStyle.DropDownList;
            SelectedIndexChanged += (s, e) => events.Fire("selectionchanged", SelectedIndex.ToString(b.cul), Convert.ToString(SelectedItem, b.cul));
        }

        public void AddEvents() { events.AddEvents(name, "selectionchanged"); }

        public void AddRunTimeEvent(string eventName, string subName) { events.Add(eventName, subName); }
    }

    public class CEnhancedMenu : MenuItem, IEnhancedControl
    {
        public string name;
        readonly b4p b;
        readonly EventTable events;

        public CEnhancedMenu(b4p b)
        {
            this.b = b;
            events = new EventTable(b);
            Click += (s, e) => events.Fire("click");
        }

        // Puts the item on the owner form's main menu, or under the owner item.
        public void AddToObject(string ownerName)
        {
            Form form = b.htControls[ownerName] as Form;
            if (form == null)
            {
                ((MenuItem)b.htControls[ownerName]).MenuItems.Add(this);
                return;
            }
            if (form.Menu == null) form.Menu = new MainMenu();
            form.Menu.MenuItems.Add(this);
        }

        public void AddEvents() { events.AddEvents(name, "click"); }

        public void AddRunTimeEvent(string eventName, string subName) { events.Add(eventName, subName); }
    }

    public class CEnhancedImage : PictureBox, IEnhancedControl
    {
        public string name;
        readonly EventTable events;

        public CEnhancedImage(b4p b)
        {
            events = new EventTable(b);
            Click += (s, e) => events.Fire("click");
        }

        public Image MyBitmap
        {
            get { return Image; }
            set { Image = value; }
        }

        string imageMode;

        public string MyImageMode
        {
            get { return imageMode; }
            set
            {
                imageMode = value;
                SizeMode = value.ToLowerInvariant() == "cstretchimage" ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal;
            }
        }

        public void AddEvents() { events.AddEvents(name, "click"); }

        public void AddRunTimeEvent(string eventName, string subName) { events.Add(eventName, subName); }
    }

    public class CEnhancedTimer : Timer, IEnhancedControl
    {
        public string name;
        readonly EventTable events;

        public CEnhancedTimer(b4p b)
        {
            events = new EventTable(b);
            Tick += (s, e) => events.Fire("tick");
        }

        public void AddEvents() { events.AddEvents(name, "tick"); }

        public void AddRunTimeEvent(string eventName, string subName) { events.Add(eventName, subName); }
    }
}

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;

// Starts the program as Main does and runs steps inside its message loop, one timer tick at a
// time. A step returns false to be tried again on the next tick (waiting for something to show).
static class Driver
{
    // The program's two web addresses reach the stand-in server on this port through http_proxy,
    // set before the program's first request; the tests that need the server start it.
    public static readonly int ServerPort = FreePort();

    // Every program runs on this one thread: replies from the web are handed back to the thread
    // of the first window, which must still be running.
    static readonly BlockingCollection<Action> Programs = new BlockingCollection<Action>();

    static Driver()
    {
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ServerPort);
        var thread = new Thread(() => { foreach (Action program in Programs.GetConsumingEnumerable()) program(); }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    static int FreePort()
    {
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    // Errors the program reports, for a test that expects them; while it is null, the first one
    // ends the run as a failure.
    public static List<string> Errors;

    public static string Folder => AppDomain.CurrentDomain.BaseDirectory;
    public static string Preferences => Path.Combine(Folder, "preferences.ini");

    public static void Run(params Func<b4p, bool>[] steps)
    {
        Exception failure = null;
        var finished = new ManualResetEventSlim();
        Programs.Add(() =>
        {
            var queue = new Queue<Func<b4p, bool>>(steps);
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            DateTime deadline = DateTime.Now.AddSeconds(30);
            b4p program = null;
            bool busy = false;
            timer.Tick += (s, e) =>
            {
                // An error is taken in the message box's own loop; the run goes on, or fails, at
                // the next tick, once the box has gone.
                string error = TakeMessage("Basic4ppc");
                if (error != null)
                {
                    if (Errors != null) Errors.Add(error);
                    else if (failure == null) failure = new Exception(error);
                    return;
                }
                CEnhancedForm calc = Application.OpenForms.OfType<CEnhancedForm>().FirstOrDefault(f => f.name == "__main_calc");
                if (calc == null || busy) return;
                program = program ?? (b4p)typeof(CEnhancedForm).GetField("b", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(calc);
                busy = true;
                try
                {
                    if (failure != null) throw failure;
                    if (DateTime.Now > deadline) throw new TimeoutException("step " + (steps.Length - queue.Count) + " did not finish");
                    if (queue.Count == 0) { timer.Stop(); Menu(program, "__main_donemenu"); }
                    else if (queue.Peek()(program)) queue.Dequeue();
                }
                catch (Exception ex)
                {
                    failure = ex;
                    timer.Stop();
                    foreach (Form box in MessageBoxes()) box.Close();
                    // Errors while closing after a failure are not shown: no step is left to close them.
                    program.quitFlag = true;
                    program.mainForm.Close();
                }
                busy = false;
            };
            timer.Start();
            new b4p(new string[0]);
            timer.Dispose();
            finished.Set();
        });
        finished.Wait();
        if (failure != null) throw new Exception("in the program: " + failure.Message, failure);
    }

    public static T Control<T>(b4p program, string name) => (T)program.htControls[name];

    public static void Menu(b4p program, string name) => Control<MenuItem>(program, name).PerformClick();

    // Clicks a menu after the current step has returned, for items that open a modal box.
    public static void MenuLater(b4p program, string name) => program.mainForm.BeginInvoke(new Action(() => Menu(program, name)));

    public static IEnumerable<Form> MessageBoxes() => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList();

    // The text of the open message box with that title, closing it; null while there is none.
    public static string TakeMessage(string title)
    {
        Form box = MessageBoxes().FirstOrDefault(f => f.Text == title);
        if (box == null) return null;
        string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        box.Close();
        return text;
    }

    // Types into an input as a user does: focus, then each key through the key filter.
    public static void Type(b4p program, string input, string keys)
    {
        var box = Control<CEnhancedTextBox>(program, input);
        box.Focus();
        foreach (char key in keys)
        {
            var press = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { press });
            if (press.Handled) continue;
            if (key == '\b') box.Select(box.SelectionStart - 1, 1);
            box.SelectedText = key == '\b' ? "" : key.ToString();
        }
    }

    // The text a control or a menu item shows.
    public static string Text(b4p program, string name)
    {
        object item = program.htControls[name];
        return (string)item.GetType().GetProperty("Text").GetValue(item);
    }
}

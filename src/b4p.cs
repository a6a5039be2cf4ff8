/*
 * Runs a form-based volume calculator on WinForms. The constructor sets up the helper objects,
 * calls the startup routines and then runs the message loop for whichever form was shown.
 * Controls, streams and subs are kept in name-keyed hashtables that event handlers, ShowError and
 * CloseProgram all share. Shape menu clicks set a shape code and redraw the window, while the
 * input-box handlers filter keys and recalculate. Language files, preferences.ini and a
 * notification POST read and write the shared string globals. Every handler returns a string and
 * passes its exceptions to ShowError instead of rethrowing them.
 */
using Door;
using Dbasic;

using Dbasic.EnhancedControls;

using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BinaryFile;
using Timer = System.Windows.Forms.Timer;

namespace Dbasic
{
    public partial class b4p
    {
        /// <summary>
        /// Violet is the colour used here as the transparent key colour, and the brush starts in
        /// the same colour.
        /// </summary>
        public Color transColor = Color.Violet;
        public SolidBrush foreBrush = new SolidBrush(Color.Violet);
        /// <summary>
        /// These scaling constants are all 1, so any value multiplied by them is left unchanged.
        /// </summary>
        public const double fixX = 1;
        public const double fixY = 1;
        public const double scaleX = 1;
        public System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture;
        /// <summary>
        /// String-returning delegate shapes with zero, one and two string arguments. They match the
        /// subs below, which all return a string.
        /// </summary>
        public delegate string del0();
        public delegate string del1(string a);
        public delegate string del2(string a, string b);

#region Forms

    /// <summary>
    /// mainForm is the only form that CloseProgram does not close itself, and ShowError closes it
    /// when the user chooses to stop.
    /// </summary>
    public CEnhancedForm mainForm;
    public CEnhancedForm shownForm;

    public CEnhancedObject CEnhancedObject;
    
    public System.Collections.CaseInsensitiveComparer caseNotCompare;    
    public CCompareNumbers numbersCompare;
    public Comparer caseCompare;

#endregion

    public Hashtable htSubs = new Hashtable();
    /// <summary>
    /// Maps lowercased control names to control objects. Runtime-created controls use a leading
    /// underscore, as in "__main_logoaboutimage".
    /// </summary>
    public CHtControls htControls = new CHtControls();
    /// <summary>
    /// Once this is set, ShowError returns true straight away without showing a dialog, so no error
    /// prompts appear during shutdown.
    /// </summary>
    public bool quitFlag = false;
    Other Other;

    public string dateFormat;
    public string timeFormat;

    public string b4pdir;

    public ASCIIEncoding ae = new ASCIIEncoding();

    public string sender = "";

	/// <summary>
	/// Open file streams, keyed by name. The same key "_main_c1" is used for each file here, so it
	/// must be closed and removed before it can be added again.
	/// </summary>
	public Hashtable htStreams = new Hashtable();

    /// <summary>
    /// Holds "true" or "false" as text. The constructor sets it to "false", so the notification
    /// request reports "PC".
    /// </summary>
    public static string cPPC;

    /// <summary>
    /// Records the thread that built the forms, which is the thread that runs the message loop.
    /// </summary>
    public Thread tdRunning;
    public System.Exception lastError;
    Random rnd = new Random();
    public ArrayList alFormsDisplayOrder;

    /// <summary>
    /// Default screen size, sent as the width and height fields of the notification request.
    /// </summary>
    public int screenY = 268;
    public int screenX = 238;
    public string icon = "";

        /// <summary>
        /// Only constructs b4p, because the whole program, including Application.Run, happens
        /// inside the constructor.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            new b4p(args);
        }
        /// <summary>
        /// A control that implements IEnhancedControl registers the event with itself. Every other
        /// object, including a null lookup for an unknown name, is handed to the CEnhancedObject
        /// helper along with its name.
        /// </summary>
        private void AddRuntimeEvent(string name, string eventName, string subName)
        {
            if (htControls[name] is IEnhancedControl)
            {
                ((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
            }
            else
            {
                CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
            }
        }
        /// <summary>
        /// Images are stored as strings and turned into bitmaps by Other.GetBitmapFromString. The
        /// About screen reads entries 28 and 30, so the array must have at least 31 entries by
        /// then.
        /// </summary>
        private string[] var__main_images;
        private object var__main_language;
        /// <summary>
        /// Declared as object but holds a string[100,2] of key and translated text pairs, filled by
        /// __main_lang_read.
        /// </summary>
        private object var__main_langarray;
        private string[] var__main_path;
        /// <summary>
        /// Treats "" and "0" as equal in both directions, so an unset value compares equal to zero.
        /// For example, ("", "0") and ("0", "") both return true, and any other pair falls back to
        /// ordinary string equality.
        /// </summary>
        public bool CompareEqual(string lSide, string rSide)
        {
            if ((lSide == "" && rSide == "0") || (lSide == "0" && rSide == "")) return true;

            return lSide == rSide;
        }

        /// <summary>
        /// Applies the empty-equals-zero rule only when the left side is empty: ("", "0") is true
        /// but ("0", "") is false.
        /// </summary>
        public bool LCompareEqual(string lSide, string rSide)
        {
            if (lSide == "" && rSide == "0") return true;

            return lSide == rSide;
        }

        /// <summary>
        /// The mirror of LCompareEqual: ("0", "") is true but ("", "0") is false.
        /// </summary>
        public bool RCompareEqual(string lSide, string rSide)
        {
            if (lSide == "0" && rSide == "") return true;

            return lSide == rSide;
        }

        /// <summary>
        /// Returns true when the program should stop, either because it is already quitting or
        /// because the user chose No. Returns false when the caller should carry on.
        /// </summary>
        public bool ShowError(Exception ex, string subName)
        {
            // Resets the cursor so a wait cursor is not left showing behind the dialog.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            if (quitFlag) return true;

            // Enabled timers are paused while the modal box is open so their ticks cannot raise
            // further errors meanwhile. Only those timers are switched back on afterwards.
            ArrayList alTimers = new ArrayList();
            foreach (DictionaryEntry dict in htControls)
            {
                object oControl = dict.Value;

                if (oControl is Timer && ((Timer) oControl).Enabled)
                {
                    ((Timer)oControl).Enabled = false;
                    alTimers.Add(oControl);
                }
            }

            if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                // Set before closing mainForm so that any error raised during the close returns
                // immediately instead of prompting again.
                quitFlag = true;
                if (mainForm != null) mainForm.Close();
                return true;
            }

            // This is reached only on Yes. On No the paused timers stay disabled.
            foreach (Timer myTimer in alTimers)
            {
                myTimer.Enabled = true;
            }

            return false;
        }

        /// <summary>
        /// Tears everything down in order: streams first, then controls, then the message loop.
        /// </summary>
        public void CloseProgram()
        {
            // Set first so that ShowError stays silent for any failure during the teardown.
            quitFlag = true;
            shownForm = null;

            if (CEnhancedObject.htObjectNames != null) CEnhancedObject.htObjectNames.Clear();
            // Every open file is closed before the table is cleared, so no writer is left
            // unflushed.
            foreach (DictionaryEntry dict in htStreams)
            {
                ((Dbasic.IStream)dict.Value).Close();
            }
            htStreams.Clear();

            foreach (DictionaryEntry dict in htControls)
            {
                object oControl = dict.Value;

                // Forms other than mainForm are closed and timers are stopped. Every IDisposable
                // entry is then disposed, including a mainForm entry if htControls holds one.
                if (oControl is CEnhancedForm && oControl != mainForm)
                {
                    ((CEnhancedForm)oControl).Close();
                }
                else if (oControl is Timer)
                {
                    ((Timer)oControl).Enabled = false;
                }

                // A failure while disposing one control is swallowed, so the rest are still
                // disposed.
                try
                {
                    if (oControl != null && (oControl is IDisposable))
                    {
                        ((IDisposable)oControl).Dispose();
                    }
                }
                catch
                {
                }
            }
            htControls.Clear();

            GC.Collect();

            // Ends the message loop that Application.Run started in the constructor, which lets
            // the constructor and then Main return.
            Application.ExitThread();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

    string[] var__main_args;
    string var__main_trialversion = "";
    string var__main_notifylook = "";
    string var__main_idno = "";
    CEnhancedForm __main_about;
    string var__main_surfacearearesult = "";
    CEnhancedLabel __main_notifylabel;
    CEnhancedLabel __main_notificationslabel;
    CEnhancedLabel __main_applabel;
    CEnhancedLabel __main_urlaboutlabel;
    CEnhancedLabel __main_langlabel;
    CEnhancedLabel __main_sendlabel;
    string var__main_cfocus = "";
    string var__main_dfocus = "";
    string var__main_langselected = "";
    string var__main_bfocus = "";
    string var__main_versionno = "";
    CEnhancedTextBox __main_sendtextbox;
    string var__main_calculationperformed = "";
    string var__main_brecorded = "";
    string var__main_notifytext = "";
    CEnhancedCombo __main_langcombobox;
    string var__main_formulatext = "";
    CEnhancedMenu __main_doneaboutmenu;
    CEnhancedMenu __main_sendmenu;
    string var__main_arecorded = "";
    string var__main_afocus = "";
    CEnhancedForm __main_calc;
    string var__main_efocus = "";
    string var__main_totalvolume = "";
    CEnhancedImage __main_rightedgeimage;
    string var__main_ignorelang = "";
    string var__main_degselected = "";
    string var__main_volumeresult = "";
    CEnhancedLabel __main_urllabel;
    string var__main_drecorded = "";
    string var__main_erecorded = "";
    CEnhancedImage __main_logoimage;
    CEnhancedLabel __main_deglabel;
    CEnhancedLabel __main_volumelabel;
    CEnhancedLabel __main_surfacearealabel;
    CEnhancedLabel __main_directionslabel;
    string var__main_shapeselected = "";
    CEnhancedLabel __main_elabel;
    CEnhancedLabel __main_dlabel;
    string var__main_crecorded = "";
    CEnhancedLabel __main_clabel;
    CEnhancedLabel __main_blabel;
    CEnhancedLabel __main_alabel;
    CEnhancedTextBox __main_ainput;
    CEnhancedTextBox __main_binput;
    CEnhancedTextBox __main_cinput;
    CEnhancedTextBox __main_dinput;
    CEnhancedTextBox __main_einput;
    CEnhancedImage __main_shapeimage;
    CEnhancedMenu __main_donemenu;
    CEnhancedMenu __main_mainmenu;
    CEnhancedMenu __main_cubesmenu;
    CEnhancedMenu __main_cubemenu;
    CEnhancedMenu __main_squareprismmenu;
    CEnhancedMenu __main_prismmenu;
    CEnhancedMenu __main_cylindersmenu;
    CEnhancedMenu __main_cylindermenu;
    CEnhancedMenu __main_cylinderportionmenu;
    CEnhancedMenu __main_hollowcylindermenu;
    CEnhancedMenu __main_cylindersegmentmenu;
    CEnhancedMenu __main_pyramidsmenu;
    CEnhancedMenu __main_pyramidmenu;
    CEnhancedMenu __main_pyramidfrustrumsidemenu;
    CEnhancedMenu __main_pyramidfrustrumcircmenu;
    CEnhancedMenu __main_pyramidfrustruminmenu;
    CEnhancedMenu __main_spheresmenu;
    CEnhancedMenu __main_ellipsoidmenu;
    CEnhancedMenu __main_spheremenu;
    CEnhancedMenu __main_sphericalsectormenu;
    CEnhancedMenu __main_sphericalsegmentmenu;
    CEnhancedMenu __main_sphericalzonemenu;
    CEnhancedMenu __main_sphericalwedgemenu;
    CEnhancedMenu __main_hollowspheremenu;
    CEnhancedMenu __main_othersmenu;
    CEnhancedMenu __main_conemenu;
    CEnhancedMenu __main_conefrustrummenu;
    CEnhancedMenu __main_circularbarrelmenu;
    CEnhancedMenu __main_parabolicbarrelmenu;
    CEnhancedMenu __main_paraboloidmenu;
    CEnhancedMenu __main_paraboloidsegmentmenu;
    CEnhancedMenu __main_torusmenu;
    CEnhancedMenu __main_wedgemenu;
    CEnhancedMenu __main_menu3;
    CEnhancedMenu __main_runningtotalmenu;
    CEnhancedMenu __main_addmenu;
    CEnhancedMenu __main_subtractmenu;
    CEnhancedMenu __main_clearmenu;
    CEnhancedMenu __main_menu4;
    CEnhancedMenu __main_showmenu;
    CEnhancedMenu __main_showformulamenu;
    CEnhancedMenu __main_copymenu;
    CEnhancedMenu __main_copyvolumemenu;
    CEnhancedMenu __main_copysurfaceareamenu;
    CEnhancedMenu __main_optionsmenu;
    CEnhancedMenu __main_degreesmenu;
    CEnhancedMenu __main_radiansmenu;
    CEnhancedMenu __main_menu1;
    CEnhancedMenu __main_languagemenu;
    CEnhancedMenu __main_menu5;
    CEnhancedMenu __main_aboutmenu;
    Door.Object __main_binputobj;
    Door.Object __main_cinputobj;
    Door.Object __main_ainputobj;
    Door.Event __main_ainputchanged;
    Door.Object __main_dinputobj;
    Door.Object __main_einputobj;
    Door.Event __main_binputchanged;
    Door.Event __main_cinputchanged;
    Door.Event __main_dinputchanged;
    Door.Event __main_einputchanged;
    System.Hardware __main_hwclip;
    FormLib.FormLib __main_flb;
    HTTP.WebRequest __main_request;
    HTTP.WebResponse __main_response;
    BinaryFile.BinaryFile __main_stream;
    HTTP.WebRequest __main_notifyrequest;
    HTTP.WebResponse __main_notifyresponse;
    BinaryFile.BinaryFile __main_notifystream;

        /// <summary>
        /// The order matters. The helper objects and the run thread are set up first, then
        /// initialize(), then _globals() for default values, then __main_app_start(). The message
        /// loop runs only if the start code set shownForm.
        /// </summary>
        public b4p(string[] args)
        {
            try
            {
                // Created first because the later startup calls register their objects in its name
                // table.
                CEnhancedObject = new Dbasic.EnhancedControls.CEnhancedObject(this);
                this.Other = new Other(this);
                dateFormat = "MM/dd/yyyy";
                timeFormat = "HH:mm";
                tdRunning = Thread.CurrentThread;
                b4pdir = Application.StartupPath;
                cPPC = "false";
                alFormsDisplayOrder = new ArrayList();
                var__main_args = args;
                // _globals() runs after initialize(), so its defaults overwrite any of these
                // variables that initialize() touched.
                initialize();
                _globals();
                __main_app_start();
                if (shownForm != null) Application.Run(shownForm);
            }
            catch (Exception ex)
            {
                // Any startup exception ends here in a message box. Main then returns and the
                // program exits without a message loop.
                MessageBox.Show("Error loading program.\n" + ex.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

    /// <summary>
    /// Every global is held as text. Flags are "true" or "false" and numbers are invariant-culture
    /// decimal strings such as "0" or "1.1".
    /// </summary>
    string _globals()
    {
    var__main_images = new string[0];
    var__main_language = new string[0];
    // Room for 100 translation pairs. __main_lang_read writes one row for each line it keeps.
    var__main_langarray = new string[100, 2];
    var__main_path = new string[0];
    var__main_versionno = "1.1";
    var__main_trialversion = "true";
    var__main_idno = " ";
    var__main_shapeselected = "73";
    var__main_degselected = "true";
    var__main_langselected = "English";
    var__main_ignorelang = "true";
    var__main_notifylook = "true";
    var__main_notifytext = " ";
    var__main_arecorded = "false";
    var__main_brecorded = "false";
    var__main_crecorded = "false";
    var__main_drecorded = "false";
    var__main_erecorded = "false";
    var__main_afocus = "false";
    var__main_bfocus = "false";
    var__main_cfocus = "false";
    var__main_dfocus = "false";
    var__main_efocus = "false";
    var__main_calculationperformed = "false";
    var__main_formulatext = "";
    var__main_volumeresult = "0";
    var__main_surfacearearesult = "0";
    var__main_totalvolume = "0";
    return "";
    }
    /// <summary>
    /// Resets only the running total. The last volume and surface area results are left as they
    /// are.
    /// </summary>
    string __main_clearmenu_click()
    {
    try {
    var__main_totalvolume = "0";
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_clearmenu_click");
    return "";
    }
    }
    /// <summary>
    /// Each shape menu handler stores its own shape code and then calls __main_initializewindow to
    /// rebuild the input window for that shape.
    /// </summary>
    string __main_parabolicbarrelmenu_click()
    {
    try {
    var__main_shapeselected = "1";
    __main_initializewindow();
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_parabolicbarrelmenu_click");
    return "";
    }
    }
    /// <summary>
    /// Accepts digits and blocks every other key except backspace (8), comma (44) and full stop
    /// (46), by setting handled on the text box. For example, "7" and "." pass through, while "a"
    /// is blocked. An empty key string makes key[0] throw, and ShowError reports it.
    /// </summary>
    string __main_ainput_keypress(string var__main_key)
    {
    try {
    if(!char.IsDigit(var__main_key[0])) {
    if(((int)var__main_key[0]).ToString(cul) != "8".ToString(cul)) {
    if(((int)var__main_key[0]).ToString(cul) != "44".ToString(cul)) {
    if(((int)var__main_key[0]).ToString(cul) != "46".ToString(cul)) {
    {
    __main_ainput.handled = true;
    return "";
    }
    }
    }
    }
    }
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_ainput_keypress");
    return "";
    }
    }
    /// <summary>
    /// Runs when the d input's text changes. It records whether the box now holds a positive number
    /// and either recalculates or resets the labels.
    /// </summary>
    string __main_dinputchanged_newevent()
    {
    string var__main_sel_start = "";
    try {
    // The change is ignored unless the dfocus flag is "true", compared without regard to case.
    if(var__main_dfocus.ToLower(cul) != "true") {
    return "";
    }
    // The caret position is converted to a string, parsed back and written to the box again, so it
    // stays where it was.
    var__main_sel_start = __main_dinput.SelectionStart.ToString(cul);
    __main_dinput.SelectionStart = (int)((var__main_sel_start == "")? 0: double.Parse(var__main_sel_start, cul));
    // The && short-circuits, so double.Parse runs only after IsNumber has returned "true". For
    // example, "2.5" sets drecorded and calculates, while "0", "-1" or "abc" clears drecorded and
    // calls __main_defaultlabels("false").
    if(this.Other.IsNumber(__main_dinput.Text) == "true" && double.Parse(__main_dinput.Text, cul) > 0d) {
    var__main_drecorded = "true";
    __main_calculateresult();
    }
    else {
    var__main_drecorded = "false";
    __main_defaultlabels("false");
    }
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_dinputchanged_newevent");
    return "";
    }
    }
    string __main_cylindersegmentmenu_click()
    {
    try {
    var__main_shapeselected = "33";
    __main_initializewindow();
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_cylindersegmentmenu_click");
    return "";
    }
    }
    string __main_hollowspheremenu_click()
    {
    try {
    var__main_shapeselected = "76";
    __main_initializewindow();
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_hollowspheremenu_click");
    return "";
    }
    }
    /// <summary>
    /// Overwrites preferences.ini (append is false) as UTF-8 with six lines in this fixed order:
    /// language, shape code, degrees flag, id, notify flag and notify text. Any reader of the file
    /// has to use the same order.
    /// </summary>
    string __main_inisave()
    {
    try {
    // Hashtable.Add throws if "_main_c1" is still registered. ShowError then reports it and
    // nothing is written.
    htStreams.Add("_main_c1", new CStreamWriter(System.IO.Path.Combine(b4pdir, "preferences.ini"), false, System.Text.UTF8Encoding.UTF8));
    ((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_langselected);
    ((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_shapeselected);
    ((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_degselected);
    ((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_idno);
    ((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_notifylook);
    ((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_notifytext);
    // The writer is closed and removed so the next file operation can use the "_main_c1" key
    // again.
    if(htStreams.Contains("_main_c1")) {
    ((Dbasic.IStream)htStreams["_main_c1"]).Close();
    htStreams.Remove("_main_c1");
    System.GC.Collect();
    }
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_inisave");
    return "";
    }
    }
    /// <summary>
    /// Posts the client details to the notification address and returns without waiting. The reply
    /// arrives later through the Response and Stream events, which are wired to
    /// CEnhancedObject.HandleEvent.
    /// </summary>
    string __main_checknotifications()
    {
    string var__main_platformos = "";
    string var__main_notify_url = "";
    try {
    // Each object being replaced has its old entry removed from the name table before the new
    // object is stored under the same name.
    if(htControls["__main_notifyrequest"] != null) CEnhancedObject.htObjectNames.Remove(htControls["__main_notifyrequest"]);
    __main_notifyrequest = new HTTP.WebRequest("http://www.volume-apps.example/volumecalculator/notifications.php");
    htControls["__main_notifyrequest"] = __main_notifyrequest;
	CEnhancedObject.htObjectNames[__main_notifyrequest] = "__main_notifyrequest";
    __main_notifyrequest.Response += new System.EventHandler(CEnhancedObject.HandleEvent);
    __main_notifyrequest.Method = "POST";
    __main_notifyrequest.ContentType = "application/x-www-form-urlencoded";
    if(htControls["__main_notifystream"] != null) CEnhancedObject.htObjectNames.Remove(htControls["__main_notifystream"]);
    // The request body is written through a BinaryFile over the request stream. For that reason
    // the stream is created after Method and ContentType have been set.
    __main_notifystream = new BinaryFile.BinaryFile(__main_notifyrequest.GetStream(), true);
    htControls["__main_notifystream"] = __main_notifystream;
	CEnhancedObject.htObjectNames[__main_notifystream] = "__main_notifystream";
    var__main_platformos = "PC";
    if(cPPC.ToLower(cul) == ("true").ToLower(cul)) {
    var__main_platformos = "WM";
    }
    // With the defaults the body is "lang=English&v=1.1&id= &hw=PC&width=238&height=268".
    var__main_notify_url = "lang=" + var__main_langselected + "&v=" + var__main_versionno + "&id=" + var__main_idno + "&hw=" + var__main_platformos + "&width=" + screenX.ToString(cul) + "&height=" + screenY.ToString(cul);
    __main_notifystream.WriteBytes(__main_notifystream.StringToBytes(var__main_notify_url));
    if(htControls["__main_notifyresponse"] != null) CEnhancedObject.htObjectNames.Remove(htControls["__main_notifyresponse"]);
    __main_notifyresponse = new HTTP.WebResponse();
    htControls["__main_notifyresponse"] = __main_notifyresponse;
	CEnhancedObject.htObjectNames[__main_notifyresponse] = "__main_notifyresponse";
    __main_notifyresponse.Stream += new System.EventHandler(CEnhancedObject.HandleEvent);
    // The response object and its Stream handler are set up before this call starts the
    // asynchronous request.
    __main_notifyrequest.GetAsyncResponse();
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_checknotifications");
    return "";
    }
    }
    /// <summary>
    /// Percent-encodes the three characters that would break a form-encoded value. For example,
    /// "a&amp;b+c\r\nd" becomes "a%26b%2Bc%0Dd", with each CRLF pair turned into a single %0D.
    /// </summary>
    string __main_replacesendchars(string var__main_replaceme)
    {
    try {
    var__main_replaceme = var__main_replaceme.Replace("\r\n", "%0D");
    var__main_replaceme = var__main_replaceme.Replace("&", "%26");
    var__main_replaceme = var__main_replaceme.Replace("+", "%2B");
    return var__main_replaceme;
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_replacesendchars");
    return "";
    }
    }
    string __main_prismmenu_click()
    {
    try {
    var__main_shapeselected = "51";
    __main_initializewindow();
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_prismmenu_click");
    return "";
    }
    }
    string __main_pyramidmenu_click()
    {
    try {
    var__main_shapeselected = "60";
    __main_initializewindow();
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_pyramidmenu_click");
    return "";
    }
    }
    /// <summary>
    /// Fills the About form: its background, a 32x32 logo image created at runtime, the language
    /// combo box, and a notification header whose look depends on notifylook.
    /// </summary>
    string __main_aboutload()
    {
    string var__main_tempbitmap = "";
    string var__main_tempbackground = "";
    try {
    // A null image entry becomes "", so GetBitmapFromString always receives a string.
    var__main_tempbackground = var__main_images[28];
    __main_about.MyBitmap = this.Other.GetBitmapFromString((var__main_tempbackground == null)? "": var__main_tempbackground);
    string var__main_tempform = Other.FixRuntimeControlName("About", "main").ToLower(cul);
    CEnhancedImage tempCtrl = new CEnhancedImage(this);
    // The lookups below use the key "__main_logoaboutimage", so they depend on this name coming
    // out as "_" plus the fixed runtime name.
    tempCtrl.name = "_" + Other.FixRuntimeControlName("logoAboutImage", "main").ToLower(cul);
    tempCtrl.Left = 5;
    tempCtrl.Top = 5;
    tempCtrl.Width = 32;
    tempCtrl.Height = 32;
    tempCtrl.BackColor = Color.Beige;
    tempCtrl.ForeColor = Color.Black;
    ((System.Windows.Forms.Control)htControls["_" + var__main_tempform]).Controls.Add(tempCtrl);
    // Any older control with the same name is taken off the form and removed before the add,
    // because Hashtable.Add would throw on a duplicate key when the About screen loads again.
    if(htControls[tempCtrl.name] != null) ((System.Windows.Forms.Control)htControls[tempCtrl.name]).Dispose();
    htControls.Remove(tempCtrl.name);
    htControls.Add(tempCtrl.name, tempCtrl);
    tempCtrl.AddEvents();
    ((CEnhancedImage)htControls["__main_logoaboutimage"]).MyImageMode = (("cstretchimage").ToLower(cul));
    var__main_tempbitmap = var__main_images[30];
    ((CEnhancedImage)htControls["__main_logoaboutimage"]).MyBitmap = this.Other.GetBitmapFromString((var__main_tempbitmap == null)? "": var__main_tempbitmap);
    ((CEnhancedImage)htControls["__main_logoaboutimage"]).BringToFront();
    // The text box gets focus after the combo box has been loaded.
    __main_loadcombobox();
    __main_sendtextbox.Focus();
    __main_notifylabel.Text = var__main_notifytext;
    // When the flag is "true" the header is opaque black (ARGB -16777216, which is 0xFF000000)
    // with plain text. Otherwise it is opaque red (-65536, which is 0xFFFF0000) and prefixed with
    // the translated "New", and the notification image is hidden.
    if(var__main_notifylook.ToLower(cul) == ("true").ToLower(cul)) {
    __main_notificationslabel.ForeColor = Color.FromArgb(-16777216);
    __main_notificationslabel.Text = __main_lang("Notification") + ":";
    }
    else {
    __main_notificationslabel.ForeColor = Color.FromArgb(-65536);
    __main_notificationslabel.Text = __main_lang("New") + " " + __main_lang("Notification") + ":";
    ((CEnhancedImage)htControls["__main_notificationimage"]).Visible = false;
    // Reset here, so a "New" header is shown only on the first opening after the flag changes.
    var__main_notifylook = "true";
    }
    __main_sendtextbox.Text = "";
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_aboutload");
    return "";
    }
    }
    /// <summary>
    /// Shows the About form before loading it, so the Focus call in __main_aboutload lands on a
    /// visible text box.
    /// </summary>
    string __main_languagemenu_click()
    {
    try {
    __main_about.show();
    __main_aboutload();
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_languagemenu_click");
    return "";
    }
    }
    /// <summary>
    /// Loads the translation table from "&lt;language&gt;.lng" in the program folder and then
    /// rebuilds the interface, menus and window. The rebuild runs even when the file is missing,
    /// using whatever langarray already holds.
    /// </summary>
    string __main_lang_read(string var__main_langsel)
    {
    string var__main_langfilename = "";
    string var__main_readline = "";
    string var__main_topline = "";
    string var__main_checkline = "";
    string var__main_dirread = "";
    string var__main_lang_counter = "";
    try {
    var__main_langfilename = var__main_langsel + ".lng";
    if(System.IO.File.Exists(System.IO.Path.Combine(b4pdir, var__main_langfilename))) {
    // UTF-8 reader, registered under the same "_main_c1" key that __main_inisave uses.
    htStreams.Add("_main_c1", new CStreamReader(System.IO.Path.Combine(b4pdir, var__main_langfilename), System.Text.Encoding.UTF8));
    try {
    var__main_topline = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine();
    // "@eof@" is the end marker. A file line whose whole text is "@eof@" also stops reading.
    var__main_readline = ((var__main_topline == null)? "@eof@": var__main_topline);
    var__main_lang_counter = "0";
    while(!(var__main_readline == ("@eof@"))) {
    var__main_checkline = this.Other.SubString(var__main_readline, 0, 2);
    if(!(var__main_checkline == ("/*")) && !(var__main_readline == (""))) {
    // Example: the line "Notification" = "Notification"; loses its quotes and semicolon, and " = "
    // becomes "=". It then splits into ["Notification", "Notification"] and is stored as key and
    // text in the next row.
    var__main_readline = var__main_readline.Replace(("\x22").ToString(cul), "");
    var__main_readline = var__main_readline.Replace((";"), "");
    var__main_readline = var__main_readline.Replace((" = "), ("="));
    var__main_language = var__main_readline.Split(("=").ToCharArray());
    ((string[,])var__main_langarray)[(int)((var__main_lang_counter == "")? 0: double.Parse(var__main_lang_counter, cul)), 0] = ((string[])var__main_language)[0];
    ((string[,])var__main_langarray)[(int)((var__main_lang_counter == "")? 0: double.Parse(var__main_lang_counter, cul)), 1] = ((string[])var__main_language)[1];
    // The row counter is kept as text and incremented by parsing it. A 101st kept line, or a kept
    // line with no "=", makes an index throw. The finally block then closes the file and ShowError
    // reports the error.
    var__main_lang_counter = (((var__main_lang_counter == "")? 0: double.Parse(var__main_lang_counter, cul)) + 1).ToString(cul);
    }
    // Reads the next line or switches to the end marker when the file is exhausted.
    if((var__main_dirread = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine()) != null) {
    var__main_readline = var__main_dirread;
    }
    else {
    var__main_readline = ("@eof@");
    }
    }
    }
    finally {
    // The file is closed before any error is shown, even when a line fails to read, so
    // "_main_c1" is free for the next read or save.
    if(htStreams.Contains("_main_c1")) {
    ((Dbasic.IStream)htStreams["_main_c1"]).Close();
    htStreams.Remove("_main_c1");
    System.GC.Collect();
    }
    }
    }
    __main_loadinterface();
    __main_updatemenus();
    __main_initializewindow();
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_lang_read");
    return "";
    }
    }
    /// <summary>
    /// Applies the same key filter as __main_ainput_keypress to the d input: digits, backspace,
    /// comma and full stop pass through, and every other key is blocked.
    /// </summary>
    string __main_dinput_keypress(string var__main_key)
    {
    try {
    if(!char.IsDigit(var__main_key[0])) {
    if(((int)var__main_key[0]).ToString(cul) != "8".ToString(cul)) {
    if(((int)var__main_key[0]).ToString(cul) != "44".ToString(cul)) {
    if(((int)var__main_key[0]).ToString(cul) != "46".ToString(cul)) {
    {
    __main_dinput.handled = true;
    return "";
    }
    }
    }
    }
    }
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_dinput_keypress");
    return "";
    }
    }
    }
}

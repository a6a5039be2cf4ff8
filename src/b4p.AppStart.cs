/*
 * Sets up, at program start, the runtime objects that the main form's controls need. For each of
 * the five inputs it builds a wrapper object around the text box and an event object that forwards
 * its TextChanged to the shared CEnhancedObject.HandleEvent. After those come a Hardware object
 * and a FormLib on the Calc form, whose Resize goes to the same handler. Every object is kept in
 * two tables at once: htControls maps key to object, and CEnhancedObject.htObjectNames maps object
 * back to key. Each block first drops the name of whatever its key held before. In between, it
 * fills the images, reads the preferences, places the right edge image and shows the window, and
 * at the end it stores an empty list for the language file lines.
 */
namespace Dbasic
{
    using System;
    using System.Collections;

    public partial class b4p
    {
        #region Generated Code

        /// <summary>
        /// Always returns the empty string, so a failed step shows only through ShowError, and a
        /// failure skips every step after it.
        /// </summary>
        private string __main_app_start() {
            try {
                // htObjectNames is keyed by the object, so the object stored under this key on an
                // earlier start has to be removed through that object before the key points at a
                // new one; on a first start the key holds nothing and this is skipped.
                if (htControls["__main_ainputobj"] != null) {
                    CEnhancedObject.htObjectNames.Remove(htControls["__main_ainputobj"]);
                }

                #region Door.Object
                __main_ainputobj = new Door.Object(false);
                // Both tables are written with the same key string, so the object can be found
                // from its name and its name from the object.
                htControls["__main_ainputobj"] = __main_ainputobj;
                CEnhancedObject.htObjectNames[__main_ainputobj] = "__main_ainputobj";
                // Looks up the control named aInput on the form main and wraps it; if the lookup
                // gives something that is not a Control, the cast throws and the catch below ends
                // the start.
                __main_ainputobj.FromControl((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "aInput"));
                #endregion Door.Object

                #region Door.Event
                if (htControls["__main_ainputchanged"] != null) {
                    CEnhancedObject.htObjectNames.Remove(htControls["__main_ainputchanged"]);
                }

                // Reads Value of the object built in the block above, so this block has to come
                // after that FromControl; the event watches TextChanged of that value.
                __main_ainputchanged = new Door.Event(this.__main_ainputobj.Value, "TextChanged");
                htControls["__main_ainputchanged"] = __main_ainputchanged;
                CEnhancedObject.htObjectNames[__main_ainputchanged] = "__main_ainputchanged";
                // Subscribed only after the name is registered, so any TextChanged from here on
                // finds the event object already in htObjectNames.
                this.__main_ainputchanged.NewEvent += new System.EventHandler(CEnhancedObject.HandleEvent);
                #endregion Door.Event

                #region Door.Object
                // The b to e inputs repeat the same two blocks, each event bound to its own
                // input's object.
                if (htControls["__main_binputobj"] != null) {
                    CEnhancedObject.htObjectNames.Remove(htControls["__main_binputobj"]);
                }

                __main_binputobj = new Door.Object(false);
                htControls["__main_binputobj"] = __main_binputobj;
                CEnhancedObject.htObjectNames[__main_binputobj] = "__main_binputobj";
                __main_binputobj.FromControl((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "bInput"));
                #endregion Door.Object

                #region Door.Event
                if (htControls["__main_binputchanged"] != null) {
                    CEnhancedObject.htObjectNames.Remove(htControls["__main_binputchanged"]);
                }

                __main_binputchanged = new Door.Event(this.__main_binputobj.Value, "TextChanged");
                htControls["__main_binputchanged"] = __main_binputchanged;
                CEnhancedObject.htObjectNames[__main_binputchanged] = "__main_binputchanged";
                this.__main_binputchanged.NewEvent += new System.EventHandler(CEnhancedObject.HandleEvent);
                #endregion Door.Event

                #region Door.Object
                if (htControls["__main_cinputobj"] != null) {
                    CEnhancedObject.htObjectNames.Remove(htControls["__main_cinputobj"]);
                }

                __main_cinputobj = new Door.Object(false);
                htControls["__main_cinputobj"] = __main_cinputobj;
                CEnhancedObject.htObjectNames[__main_cinputobj] = "__main_cinputobj";
                __main_cinputobj.FromControl((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "cInput"));
                #endregion Door.Object

                #region Door.Event
                if (htControls["__main_cinputchanged"] != null) {
                    CEnhancedObject.htObjectNames.Remove(htControls["__main_cinputchanged"]);
                }

                __main_cinputchanged = new Door.Event(this.__main_cinputobj.Value, "TextChanged");
                htControls["__main_cinputchanged"] = __main_cinputchanged;
                CEnhancedObject.htObjectNames[__main_cinputchanged] = "__main_cinputchanged";
                this.__main_cinputchanged.NewEvent += new System.EventHandler(CEnhancedObject.HandleEvent);
                #endregion Door.Event

                #region Door.Object
                if (htControls["__main_dinputobj"] != null) {
                    CEnhancedObject.htObjectNames.Remove(htControls["__main_dinputobj"]);
                }

                __main_dinputobj = new Door.Object(false);
                htControls["__main_dinputobj"] = __main_dinputobj;
                CEnhancedObject.htObjectNames[__main_dinputobj] = "__main_dinputobj";
                __main_dinputobj.FromControl((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "dInput"));
                #endregion Door.Object

                #region Door.Event
                if (htControls["__main_dinputchanged"] != null) {
                    CEnhancedObject.htObjectNames.Remove(htControls["__main_dinputchanged"]);
                }

                __main_dinputchanged = new Door.Event(this.__main_dinputobj.Value, "TextChanged");
                htControls["__main_dinputchanged"] = __main_dinputchanged;
                CEnhancedObject.htObjectNames[__main_dinputchanged] = "__main_dinputchanged";
                this.__main_dinputchanged.NewEvent += new System.EventHandler(CEnhancedObject.HandleEvent);
                #endregion Door.Event

                #region Door.Object
                if (htControls["__main_einputobj"] != null) {
                    CEnhancedObject.htObjectNames.Remove(htControls["__main_einputobj"]);
                }

                __main_einputobj = new Door.Object(false);
                htControls["__main_einputobj"] = __main_einputobj;
                CEnhancedObject.htObjectNames[__main_einputobj] = "__main_einputobj";
                __main_einputobj.FromControl((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "eInput"));
                #endregion Door.Object

                #region Door.Event
                if (htControls["__main_einputchanged"] != null) {
                    CEnhancedObject.htObjectNames.Remove(htControls["__main_einputchanged"]);
                }

                __main_einputchanged = new Door.Event(this.__main_einputobj.Value, "TextChanged");
                htControls["__main_einputchanged"] = __main_einputchanged;
                CEnhancedObject.htObjectNames[__main_einputchanged] = "__main_einputchanged";
                this.__main_einputchanged.NewEvent += new System.EventHandler(CEnhancedObject.HandleEvent);
                #endregion Door.Event

                #region OBJECT
                if (htControls["__main_hwclip"] != null) {
                    CEnhancedObject.htObjectNames.Remove(htControls["__main_hwclip"]);
                }

                // This object has no control and no event, so it is only entered in the two
                // tables.
                __main_hwclip = new System.Hardware();
                htControls["__main_hwclip"] = __main_hwclip;
                CEnhancedObject.htObjectNames[__main_hwclip] = "__main_hwclip";
                #endregion OBJECT

                // Images are filled and preferences read before the window is shown.
                __main_populate_images();
                __main_iniread();
                // Sets the image 10 pixels left of screenX; with screenX 240, Left becomes 230.
                __main_rightedgeimage.Left = (int)((screenX - (10.0)) * (1.0));
                __main_calc.show();
                // Focus comes after show because a WinForms control on a form that is not yet
                // visible cannot take focus.
                __main_ainput.Focus();

                #region Door.FormLib
                if (htControls["__main_flb"] != null) {
                    CEnhancedObject.htObjectNames.Remove(htControls["__main_flb"]);
                }

                // Wraps the Calc form only after it is shown; its Resize goes to the same shared
                // handler as the input events.
                __main_flb = new FormLib.FormLib((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main", "Calc"), this);
                htControls["__main_flb"] = __main_flb;
                CEnhancedObject.htObjectNames[__main_flb] = "__main_flb";
                this.__main_flb.Resize += new System.EventHandler(CEnhancedObject.HandleEvent);
                #endregion Door.FormLib

                System.Collections.ArrayList __main__locallangLines = new System.Collections.ArrayList();
                // The key is an underscore followed by the runtime name of langFiles on form main,
                // lowercased with the culture in cul.
                string __main__local_name = "_" + Dbasic.Other.FixRuntimeControlName("langFiles", "main").ToLower(cul);
                // Hashtable.Add throws on a key already present, while Remove of a missing key
                // does nothing, so removing first lets a later start replace the list instead of
                // failing.
                htControls.Remove(__main__local_name);
                htControls.Add(__main__local_name, __main__locallangLines);
                return "";
            } catch (System.Exception __err) {
                // Reports the exception under this method's name, then returns as if the start had
                // finished.
                ShowError(__err, "__main_app_start");
                return "";
            }
        }
        #endregion Generated Code
    }
}

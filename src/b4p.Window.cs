/*
 * Sets up a shape calculator window for the shape code held in var__main_shapeselected. It clears
 * every menu check mark and hides the optional inputs, then lets one switch case check the chosen
 * menu item, load its picture, name its inputs, show the right number of extra inputs and set the
 * instruction text, and finally calls __main_clearwindow. Menu click handlers store a shape code
 * and then call the initializer. Other handlers copy the volume result to the clipboard, report
 * whether a message was sent, close the window, move an edge image on resize, filter keys typed
 * into the e input and react to edits of the c input. Every method catches any exception, passes
 * it to ShowError with its own name and returns an empty string.
 */
using System;
using System.Windows.Forms;
using System.Drawing;




namespace Dbasic
{
    public partial class b4p
    {

        /// <summary>
        /// Rebuilds the window for whatever code is in var__main_shapeselected, so callers such as
        /// the menu click handlers below must store the code before calling it. It resets the
        /// shared controls to a neutral state, runs exactly one matching case to turn on what that
        /// shape uses, and then clears the window. It returns an empty string on success and also
        /// after an exception has been handed to ShowError.
        /// </summary>
        private string __main_initializewindow()
        {
                try 
                {
                        // After this reset only the a input stays visible: inputs b to e, their
                        // labels and the degree label are hidden, and every shape menu item is
                        // unchecked, so each case only has to switch on what its shape needs.
                        // Label texts are not cleared here, so a hidden label can still hold text
                        // from an earlier shape.
                        __main_ainput.Visible = true;
                        __main_binput.Visible = false;
                        __main_blabel.Visible = false;
                        __main_cinput.Visible = false;
                        __main_clabel.Visible = false;
                        __main_dinput.Visible = false;
                        __main_dlabel.Visible = false;
                        __main_einput.Visible = false;
                        __main_elabel.Visible = false;
                        __main_deglabel.Visible = false;
                        __main_circularbarrelmenu.Checked = false;
                        __main_conemenu.Checked = false;
                        __main_conefrustrummenu.Checked = false;
                        __main_cubemenu.Checked = false;
                        __main_cylindermenu.Checked = false;
                        __main_cylinderportionmenu.Checked = false;
                        __main_cylindersegmentmenu.Checked = false;
                        __main_ellipsoidmenu.Checked = false;
                        __main_pyramidfrustrumcircmenu.Checked = false;
                        __main_pyramidfrustruminmenu.Checked = false;
                        __main_hollowcylindermenu.Checked = false;
                        __main_hollowspheremenu.Checked = false;
                        __main_paraboloidmenu.Checked = false;
                        __main_paraboloidsegmentmenu.Checked = false;
                        __main_parabolicbarrelmenu.Checked = false;
                        __main_prismmenu.Checked = false;
                        __main_pyramidmenu.Checked = false;
                        __main_pyramidfrustrumsidemenu.Checked = false;
                        __main_spheremenu.Checked = false;
                        __main_sphericalsectormenu.Checked = false;
                        __main_sphericalsegmentmenu.Checked = false;
                        __main_sphericalwedgemenu.Checked = false;
                        __main_sphericalzonemenu.Checked = false;
                        __main_squareprismmenu.Checked = false;
                        __main_torusmenu.Checked = false;
                        __main_wedgemenu.Checked = false;
                        // Records whether any case ran. Together with the selected value it
                        // decides, after the switch, whether to leave the loop or to retry with
                        // the fallback code.
                        bool matched = false;
                        // Works on a local copy, so the fallback to "0" below never changes
                        // var__main_shapeselected itself.
                        string selected = var__main_shapeselected;
                        // The loop runs at most twice. A second pass happens only when the first
                        // pass matched nothing and the code was the empty string.
                        while (true)
                        {
                              // Every case follows the same pattern. It checks its menu item and
                              // loads its picture from var__main_images, passing an empty string
                              // when that entry is null. It names the inputs with symbols, calls
                              // showinputs with a count, sets whether the degree and surface area
                              // labels are visible, and writes translated directions. Image
                              // indexes do not follow case order; for example, case "1" uses entry
                              // 15. Codes are compared as strings, so any other value, null
                              // included, matches no case.
                              switch (selected)
                                {
                                     case "0": 
                                        // Case "0" is also the fallback used when the code is
                                        // empty.
                                        __main_circularbarrelmenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[0] ?? "");
                                        __main_alabel.Text = "r";
                                        __main_blabel.Text = "R";
                                        __main_clabel.Text = "h";
                                        // In every case, the string passed to showinputs equals
                                        // the number of labels set after the a label. Here that is
                                        // b and c, so "2". Cases "20" and "71" set only the a
                                        // label and skip the call.
                                        __main_showinputs(("2"));
                                        __main_deglabel.Visible = false;
                                        // The surface area label is hidden only for codes "0",
                                        // "1", "32", "41", "70", "76" and "90". Every other
                                        // matched case shows it.
                                        __main_surfacearealabel.Visible = false;
                                        __main_directionslabel.Text = __main_lang(("Enter all three inputs"));
                                        matched=true;
                                     break;
                                     case "1": 
                                        __main_parabolicbarrelmenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[15] ?? "");
                                        __main_alabel.Text = "r";
                                        __main_blabel.Text = "R";
                                        __main_clabel.Text = "h";
                                        __main_showinputs(("2"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = false;
                                        __main_directionslabel.Text = __main_lang(("Enter all three inputs"));
                                        matched=true;
                                     break;
                                     case "10": 
                                        __main_conemenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[1] ?? "");
                                        __main_alabel.Text = "r";
                                        __main_blabel.Text = "h";
                                        __main_clabel.Text = "s";
                                        __main_showinputs(("2"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        // Three inputs are named but the directions ask for any
                                        // two, so the calculation must work out the third from the
                                        // other two.
                                        __main_directionslabel.Text = __main_lang(("Enter any two inputs"));
                                        matched=true;
                                     break;
                                     case "11": 
                                        __main_conefrustrummenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[2] ?? "");
                                        __main_alabel.Text = "r";
                                        __main_blabel.Text = "R";
                                        __main_clabel.Text = "h";
                                        __main_dlabel.Text = "s";
                                        __main_showinputs(("3"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        // The directions join translated fragments around literal
                                        // symbols. With untranslated fragments this reads "Enter R
                                        // + r + any one input".
                                        __main_directionslabel.Text = __main_lang(("Enter")) + " R + r + " + __main_lang(("any one input"));
                                        matched=true;
                                     break;
                                     case "20": 
                                        __main_cubemenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[3] ?? "");
                                        // No showinputs call follows and no b label is set, so
                                        // after the reset only the a input, labelled "s", is
                                        // visible.
                                        __main_alabel.Text = "s";
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter one input"));
                                        matched=true;
                                     break;
                                     case "30": 
                                        __main_cylindermenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[4] ?? "");
                                        __main_alabel.Text = "r";
                                        __main_blabel.Text = "h";
                                        // A count of "1" matches the single extra label b set
                                        // above.
                                        __main_showinputs(("1"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter both inputs"));
                                        matched=true;
                                     break;
                                     case "31": 
                                        __main_cylinderportionmenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[5] ?? "");
                                        __main_alabel.Text = "r";
                                        __main_blabel.Text = "h";
                                        __main_clabel.Text = "H";
                                        __main_showinputs(("2"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter all three inputs"));
                                        matched=true;
                                     break;
                                     case "32": 
                                        __main_hollowcylindermenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[11] ?? "");
                                        __main_alabel.Text = "r";
                                        __main_blabel.Text = "R";
                                        __main_clabel.Text = "h";
                                        __main_showinputs(("2"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = false;
                                        __main_directionslabel.Text = __main_lang(("Enter all three inputs"));
                                        matched=true;
                                     break;
                                     case "33": 
                                        __main_cylindersegmentmenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[7] ?? "");
                                        // The label order differs from the other cylinder cases: a
                                        // is h here. The directions ask for h plus any two of the
                                        // remaining three inputs.
                                        __main_alabel.Text = "h";
                                        __main_blabel.Text = "r";
                                        __main_clabel.Text = "b";
                                        __main_dlabel.Text = "c";
                                        __main_showinputs(("3"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter")) + " h + " + __main_lang(("any two inputs"));
                                        matched=true;
                                     break;
                                     case "40": 
                                        __main_paraboloidmenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[13] ?? "");
                                        __main_alabel.Text = "r";
                                        __main_blabel.Text = "h";
                                        __main_showinputs(("1"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter both inputs"));
                                        matched=true;
                                     break;
                                     case "41": 
                                        __main_paraboloidsegmentmenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[14] ?? "");
                                        __main_alabel.Text = "r";
                                        __main_blabel.Text = "R";
                                        __main_clabel.Text = "h";
                                        __main_showinputs(("2"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = false;
                                        __main_directionslabel.Text = __main_lang(("Enter all three inputs"));
                                        matched=true;
                                     break;
                                     case "50": 
                                        __main_squareprismmenu.Checked = true;
                                        // The picture for this case comes from entry 24, near the
                                        // end of the image list, even though the case sits in the
                                        // middle of the switch.
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[24] ?? "");
                                        __main_alabel.Text = "a";
                                        __main_blabel.Text = "b";
                                        __main_clabel.Text = "c";
                                        __main_showinputs(("2"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter all three inputs"));
                                        matched=true;
                                     break;
                                     case "51": 
                                        __main_prismmenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[16] ?? "");
                                        // Here n is the number of sides. With untranslated
                                        // fragments, the directions read "Enter n(# of sides) + h
                                        // + any one input".
                                        __main_alabel.Text = "n";
                                        __main_blabel.Text = "h";
                                        __main_clabel.Text = "r";
                                        __main_dlabel.Text = "R";
                                        __main_elabel.Text = "s";
                                        __main_showinputs(("4"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        // Prism and pyramid (case "60") build identical input
                                        // labels, counts and directions and differ only in menu
                                        // item and picture.
                                        __main_directionslabel.Text = __main_lang(("Enter")) + " n(# " + __main_lang(("of sides")) + ") + h + " + __main_lang(("any one input"));
                                        matched=true;
                                     break;
                                     case "60": 
                                        __main_pyramidmenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[17] ?? "");
                                        __main_alabel.Text = "n";
                                        __main_blabel.Text = "h";
                                        __main_clabel.Text = "r";
                                        __main_dlabel.Text = "R";
                                        __main_elabel.Text = "s";
                                        __main_showinputs(("4"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter")) + " n(# " + __main_lang(("of sides")) + ") + h + " + __main_lang(("any one input"));
                                        matched=true;
                                     break;
                                     case "61": 
                                        __main_pyramidfrustrumsidemenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[18] ?? "");
                                        __main_alabel.Text = "n";
                                        __main_blabel.Text = "h";
                                        __main_clabel.Text = "s";
                                        __main_dlabel.Text = "S";
                                        __main_showinputs(("3"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        // Cases "61", "62" and "63" all ask for n plus all inputs.
                                        // They pass "3" because three labels follow a.
                                        __main_directionslabel.Text = __main_lang(("Enter")) + " n(# " + __main_lang(("of sides")) + ") + " + __main_lang(("all inputs"));
                                        matched=true;
                                     break;
                                     case "62": 
                                        __main_pyramidfrustrumcircmenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[9] ?? "");
                                        __main_alabel.Text = "n";
                                        __main_blabel.Text = "h";
                                        __main_clabel.Text = "r";
                                        __main_dlabel.Text = "R";
                                        __main_showinputs(("3"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter")) + " n(# " + __main_lang(("of sides")) + ") + " + __main_lang(("all inputs"));
                                        matched=true;
                                     break;
                                     case "63": 
                                        __main_pyramidfrustruminmenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[10] ?? "");
                                        __main_alabel.Text = "n";
                                        __main_blabel.Text = "h";
                                        __main_clabel.Text = "r";
                                        __main_dlabel.Text = "R";
                                        __main_showinputs(("3"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter")) + " n(# " + __main_lang(("of sides")) + ") + " + __main_lang(("all inputs"));
                                        matched=true;
                                     break;
                                     case "70": 
                                        __main_ellipsoidmenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[8] ?? "");
                                        __main_alabel.Text = "a";
                                        __main_blabel.Text = "b";
                                        __main_clabel.Text = "c";
                                        __main_showinputs(("2"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = false;
                                        __main_directionslabel.Text = __main_lang(("Enter all three inputs"));
                                        matched=true;
                                     break;
                                     case "71": 
                                        __main_spheremenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[19] ?? "");
                                        // Like the cube, the sphere sets only the a label and
                                        // skips showinputs, leaving a single visible input.
                                        __main_alabel.Text = "r";
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter one input"));
                                        matched=true;
                                     break;
                                     case "72": 
                                        __main_sphericalsectormenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[20] ?? "");
                                        __main_alabel.Text = "r";
                                        __main_blabel.Text = "h";
                                        __main_clabel.Text = "c";
                                        __main_showinputs(("2"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter any two inputs"));
                                        matched=true;
                                     break;
                                     case "73": 
                                        __main_sphericalsegmentmenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[21] ?? "");
                                        __main_alabel.Text = "r";
                                        __main_blabel.Text = "h";
                                        __main_clabel.Text = "c";
                                        __main_showinputs(("2"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter any two inputs"));
                                        matched=true;
                                     break;
                                     case "74": 
                                        __main_sphericalzonemenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[23] ?? "");
                                        __main_alabel.Text = "h";
                                        __main_blabel.Text = "c";
                                        __main_clabel.Text = "C";
                                        __main_showinputs(("2"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter all three inputs"));
                                        matched=true;
                                     break;
                                     case "75": 
                                        __main_sphericalwedgemenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[22] ?? "");
                                        __main_alabel.Text = "r";
                                        __main_blabel.Text = "φ";
                                        __main_showinputs(("1"));
                                        // This is the only case that shows the degree label, next
                                        // to its φ input. Every other case leaves it hidden after
                                        // the reset.
                                        __main_deglabel.Visible = true;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter both inputs"));
                                        matched=true;
                                     break;
                                     case "76": 
                                        __main_hollowspheremenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[12] ?? "");
                                        __main_alabel.Text = "r";
                                        __main_blabel.Text = "R";
                                        __main_showinputs(("1"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = false;
                                        __main_directionslabel.Text = __main_lang(("Enter both inputs"));
                                        matched=true;
                                     break;
                                     case "80": 
                                        __main_torusmenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[25] ?? "");
                                        __main_alabel.Text = "r";
                                        __main_blabel.Text = "R";
                                        __main_showinputs(("1"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = true;
                                        __main_directionslabel.Text = __main_lang(("Enter both inputs"));
                                        matched=true;
                                     break;
                                     case "90": 
                                        __main_wedgemenu.Checked = true;
                                        __main_shapeimage.MyBitmap = Other.GetBitmapFromString(var__main_images[26] ?? "");
                                        // The wedge names four inputs (a, b, c, h) and passes "3"
                                        // for the three beyond a. Its directions are the only ones
                                        // that ask for four inputs.
                                        __main_alabel.Text = "a";
                                        __main_blabel.Text = "b";
                                        __main_clabel.Text = "c";
                                        __main_dlabel.Text = "h";
                                        __main_showinputs(("3"));
                                        __main_deglabel.Visible = false;
                                        __main_surfacearealabel.Visible = false;
                                        __main_directionslabel.Text = __main_lang(("Enter all four inputs"));
                                        matched=true;
                                     break;
                                }
                                // Leaves the loop when a case ran or when the code was non-empty.
                                // An unknown non-empty code therefore exits with no menu item
                                // checked, the extra inputs hidden and the picture and labels
                                // unchanged.
                                if (matched || selected != "")
                                {
                                    break;
                                }
                                // Trace for an empty code: the first pass matches nothing and
                                // selected is "", so it becomes "0". The second pass runs case "0"
                                // (circular barrel) and sets matched, and the loop exits.
                                // var__main_shapeselected is still "".
                                selected = "0";
                        }
                        // Runs on every path out of the loop, the unmatched one included, so the
                        // window is cleared after each shape change.
                        __main_clearwindow();

                             // The empty return string carries no result. Callers such as the
                             // click handlers below ignore it.
                             return "";
                }
                catch (System.Exception e) { ShowError(e, "__main_initializewindow"); return "";}
        }

        private string __main_sphericalzonemenu_click()
        {
                try 
                {
                        // The code is stored before the call because __main_initializewindow reads
                        // var__main_shapeselected. "74" selects the spherical zone case, with
                        // inputs h, c and C and all three required.
                        var__main_shapeselected = "74";
                        __main_initializewindow();

                             return "";
                }
                catch (System.Exception e) { ShowError(e, "__main_sphericalzonemenu_click"); return "";}
        }

        /// <summary>
        /// Copies whatever volume result text is current to the clipboard through __main_hwclip. If
        /// the copy throws, ShowError reports it under this method's name.
        /// </summary>
        private string __main_copyvolumemenu_click()
        {
                try 
                {
                        // Copies whatever var__main_volumeresult holds at the moment of the click.
                        __main_hwclip.SetClipboardData(var__main_volumeresult);

                             return "";
                }
                catch (System.Exception e) { ShowError(e, "__main_copyvolumemenu_click"); return "";}
        }

        /// <summary>
        /// Reports the outcome of sending a message by searching the text in
        /// __main_response.AsyncString for a failure phrase.
        /// </summary>
        private string __main_response_stream()
        {
                try 
                {
                        // Failure is detected only by this phrase appearing in the response text,
                        // anywhere in it, the very start included.
                        if (__main_response.AsyncString.IndexOf(("problem sending your request"), 0) >= 0)
                        {
                            // The failure branch changes only the text, so the label keeps
                            // whatever colour it had before.
                            __main_sendlabel.Text = __main_lang(("Message could not be sent"));
                        }
                        else {
                            // -16777216 is 0xFF000000 as an ARGB value, which is opaque black, so
                            // a success message always appears in black.
                            __main_sendlabel.ForeColor = System.Drawing.Color.FromArgb((-16777216));
                            // With untranslated fragments this produces "Message sent. Thank you."
                            // The full stops are literal and are added around each translated
                            // piece.
                            __main_sendlabel.Text = (((__main_lang(("Message sent")) + ". ")) + (__main_lang(("Thank you")))) + ".";
                        }

                             return "";
                }
                catch (System.Exception e) { ShowError(e, "__main_response_stream"); return "";}
        }

        private string __main_donemenu_click()
        {
                try 
                {
                        // Closes the main form when one exists and otherwise falls back to
                        // CloseProgram, so the menu item works in both setups.
                        if(mainForm != null)
                        {
                            mainForm.Close();
                        }
                        else {
                            CloseProgram();
                        }

                             return "";
                }
                catch (System.Exception e) { ShowError(e, "__main_donemenu_click"); return "";}
        }

        private string __main_paraboloidmenu_click()
        {
                try 
                {
                        // "40" selects the paraboloid case, which names inputs r and h, passes "1"
                        // to showinputs and asks for both inputs.
                        var__main_shapeselected = "40";
                        __main_initializewindow();

                             return "";
                }
                catch (System.Exception e) { ShowError(e, "__main_paraboloidmenu_click"); return "";}
        }

        /// <summary>
        /// Handles a resize of flb by moving the right edge image and reloading the calculator
        /// picture.
        /// </summary>
        private string __main_flb_resize()
        {
                try 
                {
                        // The edge image is placed 10 pixels in from screenX. For example, screenX
                        // 240 gives Left 230. Multiplying by 1 leaves the value unchanged, and the
                        // int cast drops any fraction.
                        __main_rightedgeimage.Left = ((int)((screenX - 10) * 1));
                        // The calc picture is decoded again from entry 28 on every resize, with an
                        // empty string when that entry is null.
                        __main_calc.MyBitmap = Other.GetBitmapFromString(var__main_images[28] ?? "");

                             return "";
                }
                catch (System.Exception e) { ShowError(e, "__main_flb_resize"); return "";}
        }

        /// <summary>
        /// Filters keys typed into the e input. Only the first character of var__main_key is
        /// examined.
        /// </summary>
        private string __main_einput_keypress(string var__main_key)
        {
                try 
                {
                        // This branch is taken for every key that is not a digit.
                        if(!char.IsDigit(var__main_key[0]))
                        {
                              // The character code, formatted with cul, selects the case. Codes 8
                              // (backspace), 44 (comma) and 46 (period) break without marking the
                              // key, so they pass, and digits never reach the switch at all. Any
                              // other key, such as "a" (code 97), falls to default and is marked
                              // handled. An empty key string makes var__main_key[0] throw, and the
                              // catch hands that to ShowError.
                              switch((((int)var__main_key[0]).ToString(cul)))
                                {
                                     case "8": 
                                     case "44": 
                                     case "46": 
                                     break;
                                     default:
                                        // Marks the key as handled, the only action taken for a
                                        // key that is neither a digit nor one of the three allowed
                                        // codes.
                                        __main_einput.handled = true;
                                     break;
                                }
                        }

                             return "";
                }
                catch (System.Exception e) { ShowError(e, "__main_einput_keypress"); return "";}
        }

        /// <summary>
        /// Reacts to a change in the c input text. It records whether the text is a positive number
        /// and then either recalculates or resets the labels.
        /// </summary>
        private string __main_cinputchanged_newevent()
        {
                // Declared before the try block, so it exists for the whole method.
                string selection = "";

                try 
                {
                        // Does nothing unless var__main_cfocus equals "true" ignoring case.
                        // Changes made while the flag holds anything else, such as "false", are
                        // ignored.
                        if (var__main_cfocus.ToLower(cul) != "true")
                        {
                            return "";
                        }
                        // The caret position is converted to a culture-formatted string here and
                        // parsed back on the next line.
                        selection = ((__main_cinput.SelectionStart).ToString(cul));
                        // Writes the parsed position back into SelectionStart. An empty string
                        // would give position 0.
                        __main_cinput.SelectionStart = ((int)((selection)=="" ? 0d : double.Parse(selection, cul)));
                        // IsNumber returns a string that is compared with "true", and && stops
                        // double.Parse from running on text it rejected. For example, "2.5" takes
                        // the first branch, while "0", "-1" or "abc" take the second.
                        if((Other.IsNumber(__main_cinput.Text)=="true")&&(double.Parse(__main_cinput.Text, cul)>0))
                        {
                            // The c input's validity is stored as the string "true" or "false",
                            // not as a bool. It is set before __main_calculateresult runs.
                            var__main_crecorded = "true";
                            __main_calculateresult();
                        } else {
                            // Any text that is not a positive number clears the flag and restores
                            // the default labels, so no result is left showing for invalid c
                            // input.
                            var__main_crecorded = "false";
                            __main_defaultlabels("false");
                        }

                             return "";
                }
                catch (System.Exception e) { ShowError(e, "__main_cinputchanged_newevent"); return "";}
        }

    }

}

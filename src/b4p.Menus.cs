/*
 * Event handlers and helpers for the main calculator form, each returning a string and, on any
 * exception, reporting it through ShowError with its own name and returning an empty string. Shape
 * menu clicks store a shape code in var__main_shapeselected and rebuild the window through
 * __main_initializewindow, while each input focus handler marks its own field in a set of five
 * "true"/"false" flags. __main_iniread loads the saved preferences, builds either a notification
 * timer or a notification image, and finally loads the language strings. The add and subtract menu
 * items keep a running volume total as a culture-formatted string, and flags throughout are held
 * as the strings "true" and "false".
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using HTTP;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Stores shape code "80" and then rebuilds the window; the other shape handlers here (11,
		/// 61, 62, 63, 71, 72, 75) follow the same two steps with their own codes.
		/// </summary>
		private string __main_torusmenu_click()
		{
			try
			{
				var__main_shapeselected = "80";
				__main_initializewindow();

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_torusmenu_click");
				return "";
			}
		}


		private string __main_showformula()
		{
			try
			{
				// Shows the stored formula text with a localized "Formula" caption, a single OK
				// button and no icon.
				System.Windows.Forms.MessageBox.Show(var__main_formulatext,__main_lang("Formula"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1);

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_showformula");
				return "";
			}
		}


		private string __main_showformulamenu_click()
		{
			try
			{
				__main_showformula();

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_showformulamenu_click");
				return "";
			}
		}


		/// <summary>
		/// Returns "true" and raises the invalid-input handler only when the value is strictly
		/// greater than 2π, so exactly 2π is still accepted; an empty string counts as 0, and
		/// unparseable text throws, which is caught and gives "". For example, "7" is greater than
		/// 6.28318530717958, so the result is "true".
		/// </summary>
		private string __main_angletoolarge(string var__main_tobecompared)
		{
			string var__main_pi = "";

			try
			{
				// Despite its name, this local holds 2π, formatted and then parsed back with the
				// same culture so the comparison uses matching number formats.
				var__main_pi = 6.28318530717958.ToString(cul);

				if ((var__main_pi=="" ? 0d : double.Parse(var__main_pi, cul)) < (var__main_tobecompared=="" ? 0d : double.Parse(var__main_tobecompared, cul))) 
				{	
					__main_invalidinput("");

					return "true";
				}
				else 
				{
					return "false";
				}
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_angletoolarge");
				return "";
			}
		}


		private string __main_sphericalwedgemenu_click()
		{
			try
			{
				var__main_shapeselected = "75";
				__main_initializewindow();

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_sphericalwedgemenu_click");
				return "";
			}
		}


		private string __main_iniread() 
		{
			string IdCounter = "";
			string mylang = "";
			string myNotifyText = "";
			string myNotifyLook = "";
			string myIDNo = "";
			string myShapeSelected = "";
			string myDegSelected = "";
			CEnhancedTimer NotifyTimer;
			string calcname;
			CEnhancedImage notify;

			try 
			{
				//=== Read Settings from INI File ===

				if (File.Exists(Path.Combine(b4pdir,"preferences.ini"))) 
				{
					// The reader is registered under "_main_c1" in htStreams and is closed and
					// removed again once all six lines have been read.
					htStreams.Add("_main_c1", 
						new CStreamReader(Path.Combine(b4pdir,"preferences.ini"),System.Text.Encoding.UTF8));

					// Each ReadLine consumes the next line, so these six assignments must stay in
					// the same order as the lines in the file: language, shape, degree mode, id,
					// notification look, notification text.
					var__main_langselected = (mylang=((StreamReader) htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : mylang;
					var__main_shapeselected = (myShapeSelected=((StreamReader) htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : myShapeSelected;
					var__main_degselected = (myDegSelected=((StreamReader) htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : myDegSelected;
					var__main_idno = (myIDNo=((StreamReader) htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : myIDNo;
					var__main_notifylook = (myNotifyLook=((StreamReader) htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : myNotifyLook;
					var__main_notifytext = (myNotifyText=((StreamReader) htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : myNotifyText;

					if (htStreams.Contains("_main_c1")) 
					{
						((IStream)htStreams["_main_c1"]).Close();
						htStreams.Remove("_main_c1");
						GC.Collect();
					}
				}

				// A "true" notification setting creates a timer that fires every 2000 ms. Any
				// other value, including "@eof@", adds a small notification image to the form
				// instead.
				if (var__main_notifylook.ToLower(cul)=="true") 
				{
					NotifyTimer = new CEnhancedTimer(this);
					NotifyTimer.name = "_" + Dbasic.Other.FixRuntimeControlName("notifyTimer","main").ToLower(cul);

					NotifyTimer.Enabled = false;
					// Any earlier entry under the same name is cleared before the new timer is
					// added, so running this again does not leave two entries under one key.
					htControls.Remove(NotifyTimer.name);
					htControls.Add(NotifyTimer.name, NotifyTimer);
					NotifyTimer.AddEvents();

					((CEnhancedTimer)htControls["__main_notifytimer"]).Interval = 1000*2;
					((CEnhancedTimer)htControls["__main_notifytimer"]).Enabled = true;
				}
				else 		
				{
					// The image is 20×20 at left 215 and top 0 inside the Calc control. It is
					// stretched to show image 31 from var__main_images and brought to the front so
					// no other control hides it.
					calcname = Dbasic.Other.FixRuntimeControlName("Calc","main").ToLower(cul);
					notify = new CEnhancedImage(this);
					notify.name = "_" + Dbasic.Other.FixRuntimeControlName("NotificationImage","main").ToLower(cul);

					notify.Left = 215;
					notify.Top = 0;
					notify.Width = 20;
					notify.Height = 20;
					notify.BackColor = Color.Beige;
					notify.ForeColor = Color.Black;

					((Control)htControls["_" + calcname]).Controls.Add(notify);
					htControls.Remove(notify.name);
					htControls.Add(notify.name, notify);
					notify.AddEvents();

					((CEnhancedImage)htControls["__main_notificationimage"]).MyImageMode = "cstretchimage";
					((CEnhancedImage)htControls["__main_notificationimage"]).MyBitmap = Other.GetBitmapFromString((var__main_images[31] == null ? "" : var__main_images[31]));
					((CEnhancedImage)htControls["__main_notificationimage"]).BringToFront();
				}


				//== Create userids from datetime ticks ==
				if (LCompareEqual(var__main_idno, " ")) 
				{
					// When the stored id is " ", a new id is built from the current time in ticks,
					// as a date part followed by a time part.
					IdCounter = System.DateTime.Now.Ticks.ToString(cul);
					// This sets the shared dateFormat and timeFormat fields. "yymmdd" becomes
					// "yyMMdd", which gives the month, and "hhmmss" is left unchanged, a 12-hour
					// clock, so 14:05:09 produces the time part "020509".
					dateFormat = "yymmdd".ToLower(cul).Replace("m", "M"); // short date;
					timeFormat = "hhmmss".Replace("M", "m").Replace("S", "s").Replace("T", "t");  // short time;
					var__main_idno = new System.DateTime( (long) (IdCounter=="" ? 0d : double.Parse(IdCounter, cul))).ToString(dateFormat, cul) 
						+ new System.DateTime( (long) (IdCounter=="" ? 0d : double.Parse(IdCounter, cul))).ToString(timeFormat, cul);
				}

				// The language is loaded last, using the value just read, which may be "@eof@" if
				// the file ended early.
				__main_lang_read(var__main_langselected);

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_iniread");
				return "";
			}
		}


		/// <summary>
		/// Switches to degrees and then refreshes the label, the menu checks and any result already
		/// shown.
		/// </summary>
		private string __main_degreesmenu_click()
		{
			try
			{
				var__main_degselected = "true";
				__main_loadinterface();

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_degreesmenu_click");
				return "";
			}
		}


		/// <summary>
		/// Lets digits through, along with character codes 8 (backspace), 44 (comma) and 46
		/// (period); any other key is marked handled, so the input box rejects it. For example, 'a'
		/// (97) is blocked. Char.IsDigit also accepts non-ASCII Unicode digits. An empty key string
		/// throws, and that exception is caught.
		/// </summary>
		private string __main_cinput_keypress(string var__main_key)
		{
			try
			{
				if (!Char.IsDigit(var__main_key[0])) 
				{ 
					if (((int)var__main_key[0]).ToString(cul)!="8") 
					{ 
						if (((int)var__main_key[0]).ToString(cul)!="44") 
						{ 
							if (((int)var__main_key[0]).ToString(cul)!="46") 
							{ 
								__main_cinput.handled = true;

								return "";

							} 
						} 
					} 
				}

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_cinput_keypress");
				return "";
			}
		}


		/// <summary>
		/// If a calculation has already been performed and C was not one of its recorded inputs,
		/// the window is cleared first, so typing into C starts a new calculation.
		/// </summary>
		private string __main_cinput_gotfocus()
		{
			try
			{
				if (var__main_crecorded.ToLower(cul) != "true"  && var__main_calculationperformed.ToLower(cul)=="true") 
				{
					__main_clearwindow();
				}

				var__main_afocus = "false";
				var__main_bfocus = "false";
				var__main_cfocus = "true";
				var__main_dfocus = "false";
				var__main_efocus = "false";

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_cinput_gotfocus");
				return "";
			}
		}


		/// <summary>
		/// Does the same as the C handler, but for field B.
		/// </summary>
		private string __main_binput_gotfocus()
		{
			try
			{
				if (var__main_brecorded.ToLower(cul) != "true"  && var__main_calculationperformed.ToLower(cul)=="true") 
				{
					__main_clearwindow();
				}

				var__main_afocus = "false";
				var__main_bfocus = "true";
				var__main_cfocus = "false";
				var__main_dfocus = "false";
				var__main_efocus = "false";

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_binput_gotfocus");
				return "";
			}
		}


		/// <summary>
		/// Converts radians to degrees by multiplying by 180 and then dividing by π, turning the
		/// value back into a culture string after each step. For example, "1" becomes about
		/// "57.2957795130823". An empty string gives "0".
		/// </summary>
		private string __main_radtodeg(string var__main_tobechanged) 
		{
			try
			{
				var__main_tobechanged = ((var__main_tobechanged=="" ? 0d : double.Parse(var__main_tobechanged, cul))*180d).ToString(cul);
				var__main_tobechanged = ((var__main_tobechanged=="" ? 0d : double.Parse(var__main_tobechanged, cul))/3.14159265358979).ToString(cul);

				return var__main_tobechanged;
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_radtodeg");
				return "";
			}
		}


		private string __main_pyramidfrustrumcircmenu_click() 
		{
			try
			{
				var__main_shapeselected = "62";
				__main_initializewindow();

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_pyramidfrustrumcircmenu_click");
				return "";
			}
		}


		private string __main_conefrustrummenu_click() 
		{
			try
			{
				var__main_shapeselected = "11";
				__main_initializewindow();

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_conefrustrummenu_click");
				return "";
			}
		}


		private string __main_sphericalsectormenu_click()
		{
			try
			{
				var__main_shapeselected = "72";
				__main_initializewindow();

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_sphericalsectormenu_click");
				return "";
			}
		}


		/// <summary>
		/// The deg/rad label and the two menu checks are set as a mutually exclusive pair. Any
		/// value other than "true" selects radians.
		/// </summary>
		private string __main_loadinterface()
		{
			try
			{
				if (var__main_degselected.ToLower(cul)=="true") 
				{
					__main_deglabel.Text = __main_lang("deg");
					__main_degreesmenu.Checked = true;
					__main_radiansmenu.Checked = false;
				}
				else 
				{
					__main_deglabel.Text = __main_lang("rad");
					__main_radiansmenu.Checked = true;
					__main_degreesmenu.Checked = false;
				}

				// When a calculation has already been performed, it is run again after the unit
				// change.
				if (var__main_calculationperformed.ToLower(cul)=="true") 
				{
					__main_calculateresult();
				}

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_loadinterface");
				return "";
			}
		}


		/// <summary>
		/// Shows the running total without changing it.
		/// </summary>
		private string __main_showmenu_click()
		{
			try
			{
				__main_runningtotal(var__main_totalvolume);

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_showmenu_click");
				return "";
			}
		}


		private string __main_spheremenu_click()
		{
			try
			{
				var__main_shapeselected = "71";
				__main_initializewindow();

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_spheremenu_click");
				return "";
			}
		}


		/// <summary>
		/// The total changes only when the trial flag is not "true" or the shape is "73". Otherwise
		/// the unchanged total is still shown. For example, a total of "10" plus a volume of "2.5"
		/// gives "12.5", and empty strings count as 0.
		/// </summary>
		private string __main_addmenu_click()
		{
			try
			{
				if ((!(var__main_trialversion.ToLower(cul)=="true")).ToString(cul).ToLower(cul).ToLower(cul)=="true"  || LCompareEqual(var__main_shapeselected, "73"))
					//  Ellipsoid
					//  Can do more volume calcs. than the other shapes because   
					//  the actual calculations are much sloweer for this        
				{
					var__main_totalvolume = ((var__main_totalvolume=="" ? 0d : double.Parse(var__main_totalvolume, cul)) + (var__main_volumeresult=="" ? 0d : double.Parse(var__main_volumeresult, cul))).ToString(cul);
				}

				__main_runningtotal(var__main_totalvolume);

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_addmenu_click");
				return "";
			}
		}


		private string __main_copysurfaceareamenu_click()
		{
			try
			{
				// Copies the surface area result, exactly as it is stored as a string, to the
				// clipboard.
				__main_hwclip.SetClipboardData(var__main_surfacearearesult);

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_copysurfaceareamenu_click");
				return "";
			}
		}


		/// <summary>
		/// Does the same as the C handler, but for field E.
		/// </summary>
		private string __main_einput_gotfocus()
		{
			try
			{
				if (var__main_erecorded.ToLower(cul) != "true"  && var__main_calculationperformed.ToLower(cul)=="true") 
				{
					__main_clearwindow();
				}

				var__main_afocus = "false";
				var__main_bfocus = "false";
				var__main_cfocus = "false";
				var__main_dfocus = "false";
				var__main_efocus = "true";

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_einput_gotfocus");
				return "";
			}
		}


		private string __main_pyramidfrustruminmenu_click()
		{
			try
			{
				var__main_shapeselected = "63";
				__main_initializewindow();

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_pyramidfrustruminmenu_click");
				return "";
			}
		}


		/// <summary>
		/// Uses the same gate as the add item. The total can go below zero; for example, "10" minus
		/// "2.5" gives "7.5", and "0" minus "2.5" gives "-2.5".
		/// </summary>
		private string __main_subtractmenu_click()
		{
			try
			{
				if ((!(var__main_trialversion.ToLower(cul)=="true")).ToString(cul).ToLower(cul).ToLower(cul)=="true"  || LCompareEqual(var__main_shapeselected, "73")) 
				{
					var__main_totalvolume = ((var__main_totalvolume=="" ? 0d : double.Parse(var__main_totalvolume, cul)) - (var__main_volumeresult=="" ? 0d : double.Parse(var__main_volumeresult, cul))).ToString(cul);
				}

				__main_runningtotal(var__main_totalvolume);

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_subtractmenu_click");
				return "";
			}
		}


		private string __main_notifyrequest_response() 
		{
			try 
			{
				// Only status 200 passes the body on for asynchronous reading. Any other status
				// shows the notification text loaded from the preferences file.
				if (__main_notifyrequest.ResponseCode.ToString(cul)=="200") 
				{
					__main_notifyresponse.Value = __main_notifyrequest.AsyncResponse;
					__main_notifyresponse.GetAsyncString();
				}
				else 
				{
					__main_notifylabel.Text = var__main_notifytext; // display text anyways
				}

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_notifyrequest_response");
				return "";
			}
		}


		private string __main_request_response()
		{
			try
			{
				// Only status 200 hands the body to __main_response. Any other status shows a
				// localized failure message on the send label.
				if (__main_request.ResponseCode.ToString(cul)=="200") 
				{
					__main_response.Value = __main_request.AsyncResponse;
					__main_response.GetAsyncString();
				}
				else 
				{
					__main_sendlabel.Text = __main_lang("Message could not be sent");
				}

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_request_response");
				return "";
			}
		}


		private string __main_pyramidfrustrumsidemenu_click()
		{
			try
			{
				// Stores shape code "61" and then rebuilds the window.
				var__main_shapeselected = "61";
				__main_initializewindow();

				return "";
			}
			catch (Exception excep)
			{
				ShowError(excep, "__main_pyramidfrustrumsidemenu_click");
				return "";
			}
		}
	}
}

namespace Dbasic
{
    public partial class b4p
    {
        /// <summary>
        /// Builds both screens, the about form and the calculator form, and registers every handler
        /// and control by its string name. Handlers go in first, then each form is created before
        /// the controls and menus placed on it.
        /// </summary>
        private void initialize()
        {
            // Each key is the handler's own name, written in full. Keep that pairing when you add
            // or rename a handler, because the tables are looked up by these strings and not by
            // the members themselves.
            htSubs.Add("__main_pyramidfrustrumsidemenu_click", new del0(__main_pyramidfrustrumsidemenu_click));
            htSubs.Add("__main_request_response", new del0(__main_request_response));
            htSubs.Add("__main_notifyrequest_response", new del0(__main_notifyrequest_response));
            htSubs.Add("__main_subtractmenu_click", new del0(__main_subtractmenu_click));
            htSubs.Add("__main_pyramidfrustruminmenu_click", new del0(__main_pyramidfrustruminmenu_click));
            htSubs.Add("__main_einput_gotfocus", new del0(__main_einput_gotfocus));
            htSubs.Add("__main_copysurfaceareamenu_click", new del0(__main_copysurfaceareamenu_click));
            htSubs.Add("__main_addmenu_click", new del0(__main_addmenu_click));
            htSubs.Add("__main_spheremenu_click", new del0(__main_spheremenu_click));
            htSubs.Add("__main_showmenu_click", new del0(__main_showmenu_click));
            htSubs.Add("__main_loadinterface", new del0(__main_loadinterface));
            htSubs.Add("__main_sphericalsectormenu_click", new del0(__main_sphericalsectormenu_click));
            htSubs.Add("__main_conefrustrummenu_click", new del0(__main_conefrustrummenu_click));
            htSubs.Add("__main_pyramidfrustrumcircmenu_click", new del0(__main_pyramidfrustrumcircmenu_click));
            // The delegate kind changes from del0 here. A handler must be wrapped in a delegate
            // type whose signature matches its own, or the constructor expression will not
            // compile. So if a handler's parameters change, this wrapper has to change with it.
            htSubs.Add("__main_radtodeg", new del1(__main_radtodeg));
            htSubs.Add("__main_binput_gotfocus", new del0(__main_binput_gotfocus));
            htSubs.Add("__main_cinput_gotfocus", new del0(__main_cinput_gotfocus));
            htSubs.Add("__main_cinput_keypress", new del1(__main_cinput_keypress));
            htSubs.Add("__main_degreesmenu_click", new del0(__main_degreesmenu_click));
            htSubs.Add("__main_iniread", new del0(__main_iniread));
            htSubs.Add("__main_sphericalwedgemenu_click", new del0(__main_sphericalwedgemenu_click));
            htSubs.Add("__main_angletoolarge", new del1(__main_angletoolarge));
            htSubs.Add("__main_showformulamenu_click", new del0(__main_showformulamenu_click));
            htSubs.Add("__main_showformula", new del0(__main_showformula));
            htSubs.Add("__main_torusmenu_click", new del0(__main_torusmenu_click));
            htSubs.Add("__main_calculateresult", new del0(__main_calculateresult));
            htSubs.Add("__main_app_start", new del0(__main_app_start));
            htSubs.Add("__main_calc_close", new del0(__main_calc_close));
            htSubs.Add("__main_squareprismmenu_click", new del0(__main_squareprismmenu_click));
            htSubs.Add("__main_ellipsoidmenu_click", new del0(__main_ellipsoidmenu_click));
            htSubs.Add("__main_notifytimer_tick", new del0(__main_notifytimer_tick));
            htSubs.Add("__main_cubemenu_click", new del0(__main_cubemenu_click));
            htSubs.Add("__main_circularbarrelmenu_click", new del0(__main_circularbarrelmenu_click));
            htSubs.Add("__main_einputchanged_newevent", new del0(__main_einputchanged_newevent));
            htSubs.Add("__main_cylinderportionmenu_click", new del0(__main_cylinderportionmenu_click));
            htSubs.Add("__main_invalidinput", new del1(__main_invalidinput));
            htSubs.Add("__main_showinputs", new del1(__main_showinputs));
            htSubs.Add("__main_paraboloidsegmentmenu_click", new del0(__main_paraboloidsegmentmenu_click));
            htSubs.Add("__main_radiansmenu_click", new del0(__main_radiansmenu_click));
            htSubs.Add("__main_binput_keypress", new del1(__main_binput_keypress));
            htSubs.Add("__main_notifyresponse_stream", new del0(__main_notifyresponse_stream));
            // This entry is wrapped in del2, the same as the two selectionchanged handlers. Only
            // handlers whose signatures match that delegate can share the wrapper.
            htSubs.Add("__main_fitdecimalnumber", new del2(__main_fitdecimalnumber));
            htSubs.Add("__main_runningtotal", new del1(__main_runningtotal));
            htSubs.Add("__main_langcombobox_selectionchanged", new del2(__main_langcombobox_selectionchanged));
            htSubs.Add("__main_degtorad", new del1(__main_degtorad));
            htSubs.Add("__main_aboutmenu_click", new del0(__main_aboutmenu_click));
            htSubs.Add("__main_ainputchanged_newevent", new del0(__main_ainputchanged_newevent));
            htSubs.Add("__main_cylindermenu_click", new del0(__main_cylindermenu_click));
            htSubs.Add("__main_binputchanged_newevent", new del0(__main_binputchanged_newevent));
            htSubs.Add("__main_sphericalsegmentmenu_click", new del0(__main_sphericalsegmentmenu_click));
            htSubs.Add("__main_wedgemenu_click", new del0(__main_wedgemenu_click));
            htSubs.Add("__main_updatemenus", new del0(__main_updatemenus));
            htSubs.Add("__main_clearwindow", new del0(__main_clearwindow));
            htSubs.Add("__main_ainput_gotfocus", new del0(__main_ainput_gotfocus));
            htSubs.Add("__main_loadcombobox", new del0(__main_loadcombobox));
            htSubs.Add("__main_defaultlabels", new del1(__main_defaultlabels));
            htSubs.Add("__main_cinputchanged_newevent", new del0(__main_cinputchanged_newevent));
            htSubs.Add("__main_einput_keypress", new del1(__main_einput_keypress));
            htSubs.Add("__main_flb_resize", new del0(__main_flb_resize));
            htSubs.Add("__main_paraboloidmenu_click", new del0(__main_paraboloidmenu_click));
            htSubs.Add("__main_donemenu_click", new del0(__main_donemenu_click));
            htSubs.Add("__main_response_stream", new del0(__main_response_stream));
            htSubs.Add("__main_copyvolumemenu_click", new del0(__main_copyvolumemenu_click));
            htSubs.Add("__main_sphericalzonemenu_click", new del0(__main_sphericalzonemenu_click));
            htSubs.Add("__main_initializewindow", new del0(__main_initializewindow));
            htSubs.Add("__main_lang", new del1(__main_lang));
            htSubs.Add("__main_hollowcylindermenu_click", new del0(__main_hollowcylindermenu_click));
            htSubs.Add("__main_shapepicker_selectionchanged", new del2(__main_shapepicker_selectionchanged));
            htSubs.Add("__main_conemenu_click", new del0(__main_conemenu_click));
            htSubs.Add("__main_doneaboutmenu_click", new del0(__main_doneaboutmenu_click));
            htSubs.Add("__main_populate_images", new del0(__main_populate_images));
            htSubs.Add("__main_dinput_gotfocus", new del0(__main_dinput_gotfocus));
            htSubs.Add("__main_sendmenu_click", new del0(__main_sendmenu_click));
            htSubs.Add("__main_dinput_keypress", new del1(__main_dinput_keypress));
            htSubs.Add("__main_lang_read", new del1(__main_lang_read));
            htSubs.Add("__main_pyramidmenu_click", new del0(__main_pyramidmenu_click));
            htSubs.Add("__main_prismmenu_click", new del0(__main_prismmenu_click));
            htSubs.Add("__main_inisave", new del0(__main_inisave));
            htSubs.Add("__main_hollowspheremenu_click", new del0(__main_hollowspheremenu_click));
            htSubs.Add("__main_cylindersegmentmenu_click", new del0(__main_cylindersegmentmenu_click));
            htSubs.Add("__main_languagemenu_click", new del0(__main_languagemenu_click));
            htSubs.Add("__main_aboutload", new del0(__main_aboutload));
            htSubs.Add("__main_parabolicbarrelmenu_click", new del0(__main_parabolicbarrelmenu_click));
            htSubs.Add("__main_replacesendchars", new del1(__main_replacesendchars));
            htSubs.Add("__main_checknotifications", new del0(__main_checknotifications));
            htSubs.Add("__main_dinputchanged_newevent", new del0(__main_dinputchanged_newevent));
            htSubs.Add("__main_ainput_keypress", new del1(__main_ainput_keypress));
            htSubs.Add("__main_clearmenu_click", new del0(__main_clearmenu_click));

            // These are the base screen size the layout below is drawn against. The calculator
            // controls sit inside roughly 238 by 268, for example the url label runs from top 245
            // to 265. A few labels are wider than this; their width is left as set.
            screenX = 238;
            screenY = 268;
            icon = "Volume Calculator.ico";

            // The about form has to exist before any of its controls, because each control is
            // added to its Controls collection and each of its menus is attached to it by name.
            __main_about = new Dbasic.EnhancedControls.CEnhancedForm(this);
            __main_about.name = "__main_about";
            __main_about.Text = "About";
            // The int overload of Color.FromArgb takes a packed ARGB value with alpha in the top
            // byte, so every opaque colour is a negative int. For example -1 is 0xFFFFFFFF, opaque
            // white, and -16777216 is 0xFF000000, opaque black. The about form's labels reuse this
            // same value so that they blend in with the form.
            __main_about.BackColor = System.Drawing.Color.FromArgb(-2302756);
            // The background is painted once, over the form's size at the moment it is created.
            // Setting BackColor alone does not repaint this graphics surface, which is why the
            // fill follows it.
            __main_about.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_about.BackColor), 0, 0, __main_about.Width, __main_about.Height);
            __main_about.AddEvents();
            htControls.Add("__main_about", __main_about);

            // The notify label sits at top 145 with height 70, below the notifications heading at
            // 128. It starts empty and gets its text from elsewhere.
            __main_notifylabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_notifylabel.name = "__main_notifylabel";
            __main_notifylabel.Left = 10;
            __main_notifylabel.Top = 145;
            __main_notifylabel.Width = 220;
            __main_notifylabel.Height = 70;
            __main_notifylabel.Text = "";
            __main_notifylabel.BackColor = System.Drawing.Color.FromArgb(-2302756);
            __main_notifylabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_notifylabel.Enabled = true;
            __main_notifylabel.Visible = true;
            // Labels are marked transparent and also given the form's own back colour, so they
            // look the same whichever of the two settings takes effect.
            __main_notifylabel.Transparent = true; 
            __main_notifylabel.Font = new System.Drawing.Font(__main_notifylabel.Font.Name, 9, __main_notifylabel.Font.Style);
            __main_about.Controls.Add(__main_notifylabel);
            htControls.Add("__main_notifylabel", __main_notifylabel);

            __main_notificationslabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_notificationslabel.name = "__main_notificationslabel";
            __main_notificationslabel.Left = 10;
            __main_notificationslabel.Top = 128;
            __main_notificationslabel.Width = 220;
            __main_notificationslabel.Height = 20;
            __main_notificationslabel.Text = "Notifications:";
            __main_notificationslabel.BackColor = System.Drawing.Color.FromArgb(-2302756);
            __main_notificationslabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_notificationslabel.Enabled = true;
            __main_notificationslabel.Visible = true;
            __main_notificationslabel.Transparent = true; 
            __main_notificationslabel.Font = new System.Drawing.Font(__main_notificationslabel.Font.Name, 9, __main_notificationslabel.Font.Style);
            __main_about.Controls.Add(__main_notificationslabel);
            htControls.Add("__main_notificationslabel", __main_notificationslabel);

            __main_applabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_applabel.name = "__main_applabel";
            __main_applabel.Left = 45;
            __main_applabel.Top = 5;
            __main_applabel.Width = 165;
            __main_applabel.Height = 15;
            __main_applabel.Text = "Area Calculator v";
            __main_applabel.BackColor = System.Drawing.Color.FromArgb(-2302756);
            __main_applabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_applabel.Enabled = true;
            __main_applabel.Visible = true;
            __main_applabel.Transparent = true; 
            __main_applabel.Font = new System.Drawing.Font(__main_applabel.Font.Name, 9, __main_applabel.Font.Style);
            __main_about.Controls.Add(__main_applabel);
            htControls.Add("__main_applabel", __main_applabel);

            __main_urlaboutlabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_urlaboutlabel.name = "__main_urlaboutlabel";
            __main_urlaboutlabel.Left = 45;
            __main_urlaboutlabel.Top = 20;
            __main_urlaboutlabel.Width = 165;
            __main_urlaboutlabel.Height = 15;
            __main_urlaboutlabel.Text = "www.volumetool.example";
            __main_urlaboutlabel.BackColor = System.Drawing.Color.FromArgb(-2302756);
            __main_urlaboutlabel.ForeColor = System.Drawing.Color.FromArgb(-16776961);
            __main_urlaboutlabel.Enabled = true;
            __main_urlaboutlabel.Visible = true;
            __main_urlaboutlabel.Transparent = true; 
            __main_urlaboutlabel.Font = new System.Drawing.Font(__main_urlaboutlabel.Font.Name, 9, __main_urlaboutlabel.Font.Style);
            __main_about.Controls.Add(__main_urlaboutlabel);
            htControls.Add("__main_urlaboutlabel", __main_urlaboutlabel);

            __main_langlabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_langlabel.name = "__main_langlabel";
            __main_langlabel.Left = 10;
            __main_langlabel.Top = 40;
            __main_langlabel.Width = 110;
            __main_langlabel.Height = 20;
            __main_langlabel.Text = "Language:";
            __main_langlabel.BackColor = System.Drawing.Color.FromArgb(-2302756);
            __main_langlabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_langlabel.Enabled = true;
            __main_langlabel.Visible = true;
            __main_langlabel.Transparent = true; 
            __main_langlabel.Font = new System.Drawing.Font(__main_langlabel.Font.Name, 9, __main_langlabel.Font.Style);
            __main_about.Controls.Add(__main_langlabel);
            htControls.Add("__main_langlabel", __main_langlabel);

            // This width is 420, which is wider than the form's base width. Only the label's own
            // bounds are affected, since its text is short.
            __main_sendlabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_sendlabel.name = "__main_sendlabel";
            __main_sendlabel.Left = 10;
            __main_sendlabel.Top = 63;
            __main_sendlabel.Width = 420;
            __main_sendlabel.Height = 20;
            __main_sendlabel.Text = "Send us your feedback:";
            __main_sendlabel.BackColor = System.Drawing.Color.FromArgb(-2302756);
            __main_sendlabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_sendlabel.Enabled = true;
            __main_sendlabel.Visible = true;
            __main_sendlabel.Transparent = true; 
            __main_sendlabel.Font = new System.Drawing.Font(__main_sendlabel.Font.Name, 9, __main_sendlabel.Font.Style);
            __main_about.Controls.Add(__main_sendlabel);
            htControls.Add("__main_sendlabel", __main_sendlabel);

            // Multiline is set for the feedback box only. Its height of 40 gives room for about
            // two lines at size 9, while every dimension input below stays single-line at height
            // 22.
            __main_sendtextbox = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
            __main_sendtextbox.name = "__main_sendtextbox";
            __main_sendtextbox.Left = 10;
            __main_sendtextbox.Top = 83;
            __main_sendtextbox.Width = 220;
            __main_sendtextbox.Text = "";
            __main_sendtextbox.BackColor = System.Drawing.Color.FromArgb(-1);
            __main_sendtextbox.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_sendtextbox.Enabled = true;
            __main_sendtextbox.Visible = true;
            __main_sendtextbox.Height = 40;
            __main_sendtextbox.Font = new System.Drawing.Font(__main_sendtextbox.Font.Name, 9, __main_sendtextbox.Font.Style);
            __main_sendtextbox.multiline = true;
            __main_sendtextbox.AddEvents();
            __main_about.Controls.Add(__main_sendtextbox);
            htControls.Add("__main_sendtextbox", __main_sendtextbox);

            // The language combo box is placed on the same row as the language label: top 38 with
            // height 22, next to the label's top 40 with height 20.
            __main_langcombobox = new Dbasic.EnhancedControls.CEnhancedCombo(this);
            __main_langcombobox.name = "__main_langcombobox";
            __main_langcombobox.Left = 120;
            __main_langcombobox.Top = 38;
            __main_langcombobox.Width = 110;
            __main_langcombobox.Height = 22;
            __main_langcombobox.Text = "";
            __main_langcombobox.BackColor = System.Drawing.Color.FromArgb(-1);
            __main_langcombobox.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_langcombobox.Enabled = true;
            __main_langcombobox.Visible = true;
            __main_langcombobox.Font = new System.Drawing.Font(__main_langcombobox.Font.Name, 9, __main_langcombobox.Font.Style);
            __main_about.Controls.Add(__main_langcombobox);
            htControls.Add("__main_langcombobox", __main_langcombobox);
            // Unlike the text boxes, this control gets its events hooked up only after it has been
            // added to the form and registered. If you reorder these steps, check that the combo's
            // events still attach.
            __main_langcombobox.AddEvents();

            // Menus are attached to their owner by name through AddToObject, not by reference. The
            // owner named in quotes must already have been created above, as it is for every menu
            // in this method, or the menu has no owner to attach to.
            __main_doneaboutmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_doneaboutmenu.name = "__main_doneaboutmenu";
            __main_doneaboutmenu.Text = "Done";
            __main_doneaboutmenu.Enabled = true;
            __main_doneaboutmenu.Checked = false;
            __main_doneaboutmenu.AddToObject("__main_about");
            __main_doneaboutmenu.AddEvents();
            htControls.Add("__main_doneaboutmenu", __main_doneaboutmenu);

            __main_sendmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_sendmenu.name = "__main_sendmenu";
            __main_sendmenu.Text = "Send";
            __main_sendmenu.Enabled = true;
            __main_sendmenu.Checked = false;
            __main_sendmenu.AddToObject("__main_about");
            __main_sendmenu.AddEvents();
            htControls.Add("__main_sendmenu", __main_sendmenu);

            // The calculator form follows the same pattern as the about form: create it, paint its
            // background once at its current size, hook up its events, then register it.
            __main_calc = new Dbasic.EnhancedControls.CEnhancedForm(this);
            __main_calc.name = "__main_calc";
            __main_calc.Text = "Volume Calculator";
            __main_calc.BackColor = System.Drawing.Color.FromArgb(-5264741);
            __main_calc.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_calc.BackColor), 0, 0, __main_calc.Width, __main_calc.Height);
            __main_calc.AddEvents();
            htControls.Add("__main_calc", __main_calc);

            // The right edge image is placed at left 230 with width 10, so it reaches x = 240. It
            // shares the form's back colour so that it only shows its stretched image.
            __main_rightedgeimage = new Dbasic.EnhancedControls.CEnhancedImage(this);
            __main_rightedgeimage.name = "__main_rightedgeimage";
            __main_rightedgeimage.Left = 230;
            __main_rightedgeimage.Top = 120;
            __main_rightedgeimage.Width = 10;
            __main_rightedgeimage.Height = 50;
            __main_rightedgeimage.BackColor = System.Drawing.Color.FromArgb(-5264741);
            __main_rightedgeimage.Enabled = true;
            __main_rightedgeimage.Visible = true;
            __main_rightedgeimage.MyImageMode = "cStretchImage";
            __main_rightedgeimage.AddEvents();
            __main_calc.Controls.Add(__main_rightedgeimage);
            htControls.Add("__main_rightedgeimage", __main_rightedgeimage);

            __main_urllabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_urllabel.name = "__main_urllabel";
            __main_urllabel.Left = 40;
            __main_urllabel.Top = 245;
            __main_urllabel.Width = 170;
            __main_urllabel.Height = 20;
            __main_urllabel.Text = "www.volumetool.example";
            __main_urllabel.BackColor = System.Drawing.Color.FromArgb(-5264741);
            __main_urllabel.ForeColor = System.Drawing.Color.FromArgb(-16776961);
            __main_urllabel.Enabled = true;
            __main_urllabel.Visible = true;
            __main_urllabel.Transparent = true; 
            __main_urllabel.Font = new System.Drawing.Font(__main_urllabel.Font.Name, 11, __main_urllabel.Font.Style);
            __main_calc.Controls.Add(__main_urllabel);
            htControls.Add("__main_urllabel", __main_urllabel);

            __main_logoimage = new Dbasic.EnhancedControls.CEnhancedImage(this);
            __main_logoimage.name = "__main_logoimage";
            __main_logoimage.Left = 45;
            __main_logoimage.Top = 195;
            __main_logoimage.Width = 150;
            __main_logoimage.Height = 50;
            __main_logoimage.BackColor = System.Drawing.Color.FromArgb(-5264741);
            __main_logoimage.Enabled = true;
            __main_logoimage.Visible = true;
            __main_logoimage.MyImageMode = "cStretchImage";
            __main_logoimage.AddEvents();
            __main_calc.Controls.Add(__main_logoimage);
            htControls.Add("__main_logoimage", __main_logoimage);

            // This unit label sits beside input b, at the same top of 62 as the b label. It is
            // placed there because angles are entered in that row.
            __main_deglabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_deglabel.name = "__main_deglabel";
            __main_deglabel.Left = 85;
            __main_deglabel.Top = 62;
            __main_deglabel.Width = 30;
            __main_deglabel.Height = 20;
            __main_deglabel.Text = "deg";
            __main_deglabel.BackColor = System.Drawing.Color.FromArgb(-5264741);
            __main_deglabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_deglabel.Enabled = true;
            __main_deglabel.Visible = true;
            __main_deglabel.Transparent = true; 
            __main_deglabel.Font = new System.Drawing.Font(__main_deglabel.Font.Name, 9, __main_deglabel.Font.Style);
            __main_calc.Controls.Add(__main_deglabel);
            htControls.Add("__main_deglabel", __main_deglabel);

            // The result labels share rows with the dimension inputs. Volume is at top 122, the
            // same as d, and surface area is at top 152, the same as e. They are offset to left
            // 85, to the right of the inputs, which end at x = 80.
            __main_volumelabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_volumelabel.name = "__main_volumelabel";
            __main_volumelabel.Left = 85;
            __main_volumelabel.Top = 122;
            __main_volumelabel.Width = 555;
            __main_volumelabel.Height = 20;
            __main_volumelabel.Text = "Volume =";
            __main_volumelabel.BackColor = System.Drawing.Color.FromArgb(-5264741);
            __main_volumelabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_volumelabel.Enabled = true;
            __main_volumelabel.Visible = true;
            __main_volumelabel.Transparent = true; 
            __main_volumelabel.Font = new System.Drawing.Font(__main_volumelabel.Font.Name, 10, __main_volumelabel.Font.Style);
            __main_calc.Controls.Add(__main_volumelabel);
            htControls.Add("__main_volumelabel", __main_volumelabel);

            __main_surfacearealabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_surfacearealabel.name = "__main_surfacearealabel";
            __main_surfacearealabel.Left = 85;
            __main_surfacearealabel.Top = 152;
            __main_surfacearealabel.Width = 555;
            __main_surfacearealabel.Height = 20;
            __main_surfacearealabel.Text = "Surface Area =";
            __main_surfacearealabel.BackColor = System.Drawing.Color.FromArgb(-5264741);
            __main_surfacearealabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_surfacearealabel.Enabled = true;
            __main_surfacearealabel.Visible = true;
            __main_surfacearealabel.Transparent = true; 
            __main_surfacearealabel.Font = new System.Drawing.Font(__main_surfacearealabel.Font.Name, 10, __main_surfacearealabel.Font.Style);
            __main_calc.Controls.Add(__main_surfacearealabel);
            htControls.Add("__main_surfacearealabel", __main_surfacearealabel);

            // The directions label takes the top row, from 0 to 20, above the first input, which
            // starts at 30.
            __main_directionslabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_directionslabel.name = "__main_directionslabel";
            __main_directionslabel.Left = 5;
            __main_directionslabel.Top = 0;
            __main_directionslabel.Width = 555;
            __main_directionslabel.Height = 20;
            __main_directionslabel.Text = "Directions";
            __main_directionslabel.BackColor = System.Drawing.Color.FromArgb(-5264741);
            __main_directionslabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_directionslabel.Enabled = true;
            __main_directionslabel.Visible = true;
            __main_directionslabel.Transparent = true; 
            __main_directionslabel.Font = new System.Drawing.Font(__main_directionslabel.Font.Name, 10, __main_directionslabel.Font.Style);
            __main_calc.Controls.Add(__main_directionslabel);
            htControls.Add("__main_directionslabel", __main_directionslabel);

            // The letter labels are placed one per input row, from bottom to top: e at 152, d at
            // 122, c at 92, b at 62 and a at 32. Each label is 2 pixels lower than its text box
            // (150, 120, 90, 60 and 30) so that the letter lines up with the text. Moving an input
            // means moving its label by the same amount.
            __main_elabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_elabel.name = "__main_elabel";
            __main_elabel.Left = 5;
            __main_elabel.Top = 152;
            __main_elabel.Width = 15;
            __main_elabel.Height = 20;
            __main_elabel.Text = "e";
            __main_elabel.BackColor = System.Drawing.Color.FromArgb(-5264741);
            __main_elabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_elabel.Enabled = true;
            __main_elabel.Visible = true;
            __main_elabel.Transparent = true; 
            __main_elabel.Font = new System.Drawing.Font(__main_elabel.Font.Name, 9, __main_elabel.Font.Style);
            __main_calc.Controls.Add(__main_elabel);
            htControls.Add("__main_elabel", __main_elabel);

            __main_dlabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_dlabel.name = "__main_dlabel";
            __main_dlabel.Left = 5;
            __main_dlabel.Top = 122;
            __main_dlabel.Width = 15;
            __main_dlabel.Height = 20;
            __main_dlabel.Text = "d";
            __main_dlabel.BackColor = System.Drawing.Color.FromArgb(-5264741);
            __main_dlabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_dlabel.Enabled = true;
            __main_dlabel.Visible = true;
            __main_dlabel.Transparent = true; 
            __main_dlabel.Font = new System.Drawing.Font(__main_dlabel.Font.Name, 9, __main_dlabel.Font.Style);
            __main_calc.Controls.Add(__main_dlabel);
            htControls.Add("__main_dlabel", __main_dlabel);

            __main_clabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_clabel.name = "__main_clabel";
            __main_clabel.Left = 5;
            __main_clabel.Top = 92;
            __main_clabel.Width = 15;
            __main_clabel.Height = 20;
            __main_clabel.Text = "c";
            __main_clabel.BackColor = System.Drawing.Color.FromArgb(-5264741);
            __main_clabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_clabel.Enabled = true;
            __main_clabel.Visible = true;
            __main_clabel.Transparent = true; 
            __main_clabel.Font = new System.Drawing.Font(__main_clabel.Font.Name, 9, __main_clabel.Font.Style);
            __main_calc.Controls.Add(__main_clabel);
            htControls.Add("__main_clabel", __main_clabel);

            __main_blabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_blabel.name = "__main_blabel";
            __main_blabel.Left = 5;
            __main_blabel.Top = 62;
            __main_blabel.Width = 15;
            __main_blabel.Height = 20;
            __main_blabel.Text = "b";
            __main_blabel.BackColor = System.Drawing.Color.FromArgb(-5264741);
            __main_blabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_blabel.Enabled = true;
            __main_blabel.Visible = true;
            __main_blabel.Transparent = true; 
            __main_blabel.Font = new System.Drawing.Font(__main_blabel.Font.Name, 9, __main_blabel.Font.Style);
            __main_calc.Controls.Add(__main_blabel);
            htControls.Add("__main_blabel", __main_blabel);

            __main_alabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
            __main_alabel.name = "__main_alabel";
            __main_alabel.Left = 5;
            __main_alabel.Top = 32;
            __main_alabel.Width = 15;
            __main_alabel.Height = 20;
            __main_alabel.Text = "a";
            __main_alabel.BackColor = System.Drawing.Color.FromArgb(-5264741);
            __main_alabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_alabel.Enabled = true;
            __main_alabel.Visible = true;
            __main_alabel.Transparent = true; 
            __main_alabel.Font = new System.Drawing.Font(__main_alabel.Font.Name, 9, __main_alabel.Font.Style);
            __main_calc.Controls.Add(__main_alabel);
            htControls.Add("__main_alabel", __main_alabel);

            // The five inputs a to e are stacked at a pitch of 30: tops 30, 60, 90, 120 and 150,
            // each 22 high. That leaves an 8 pixel gap between rows. All of them sit at left 20
            // with width 60.
            __main_ainput = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
            __main_ainput.name = "__main_ainput";
            __main_ainput.Left = 20;
            __main_ainput.Top = 30;
            __main_ainput.Width = 60;
            __main_ainput.Text = "";
            __main_ainput.BackColor = System.Drawing.Color.FromArgb(-1);
            __main_ainput.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_ainput.Enabled = true;
            __main_ainput.Visible = true;
            __main_ainput.Height = 22;
            __main_ainput.Font = new System.Drawing.Font(__main_ainput.Font.Name, 9, __main_ainput.Font.Style);
            // Every dimension input is single-line. Only the feedback box on the about form is
            // multiline.
            __main_ainput.multiline = false;
            __main_ainput.AddEvents();
            __main_calc.Controls.Add(__main_ainput);
            htControls.Add("__main_ainput", __main_ainput);

            __main_binput = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
            __main_binput.name = "__main_binput";
            __main_binput.Left = 20;
            __main_binput.Top = 60;
            __main_binput.Width = 60;
            __main_binput.Text = "";
            __main_binput.BackColor = System.Drawing.Color.FromArgb(-1);
            __main_binput.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_binput.Enabled = true;
            __main_binput.Visible = true;
            __main_binput.Height = 22;
            __main_binput.Font = new System.Drawing.Font(__main_binput.Font.Name, 9, __main_binput.Font.Style);
            __main_binput.multiline = false;
            __main_binput.AddEvents();
            __main_calc.Controls.Add(__main_binput);
            htControls.Add("__main_binput", __main_binput);

            __main_cinput = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
            __main_cinput.name = "__main_cinput";
            __main_cinput.Left = 20;
            __main_cinput.Top = 90;
            __main_cinput.Width = 60;
            __main_cinput.Text = "";
            __main_cinput.BackColor = System.Drawing.Color.FromArgb(-1);
            __main_cinput.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_cinput.Enabled = true;
            __main_cinput.Visible = true;
            __main_cinput.Height = 22;
            __main_cinput.Font = new System.Drawing.Font(__main_cinput.Font.Name, 9, __main_cinput.Font.Style);
            __main_cinput.multiline = false;
            __main_cinput.AddEvents();
            __main_calc.Controls.Add(__main_cinput);
            htControls.Add("__main_cinput", __main_cinput);

            __main_dinput = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
            __main_dinput.name = "__main_dinput";
            __main_dinput.Left = 20;
            __main_dinput.Top = 120;
            __main_dinput.Width = 60;
            __main_dinput.Text = "";
            __main_dinput.BackColor = System.Drawing.Color.FromArgb(-1);
            __main_dinput.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_dinput.Enabled = true;
            __main_dinput.Visible = true;
            __main_dinput.Height = 22;
            __main_dinput.Font = new System.Drawing.Font(__main_dinput.Font.Name, 9, __main_dinput.Font.Style);
            __main_dinput.multiline = false;
            __main_dinput.AddEvents();
            __main_calc.Controls.Add(__main_dinput);
            htControls.Add("__main_dinput", __main_dinput);

            __main_einput = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
            __main_einput.name = "__main_einput";
            __main_einput.Left = 20;
            __main_einput.Top = 150;
            __main_einput.Width = 60;
            __main_einput.Text = "";
            __main_einput.BackColor = System.Drawing.Color.FromArgb(-1);
            __main_einput.ForeColor = System.Drawing.Color.FromArgb(-16777216);
            __main_einput.Enabled = true;
            __main_einput.Visible = true;
            __main_einput.Height = 22;
            __main_einput.Font = new System.Drawing.Font(__main_einput.Font.Name, 9, __main_einput.Font.Style);
            __main_einput.multiline = false;
            __main_einput.AddEvents();
            __main_calc.Controls.Add(__main_einput);
            htControls.Add("__main_einput", __main_einput);

            // The shape picture takes the area from left 115 to 229 and from top 20 to 120. That
            // keeps it clear of the b unit label, which ends at x = 115, and above the result
            // labels, which start at top 122.
            __main_shapeimage = new Dbasic.EnhancedControls.CEnhancedImage(this);
            __main_shapeimage.name = "__main_shapeimage";
            __main_shapeimage.Left = 115;
            __main_shapeimage.Top = 20;
            __main_shapeimage.Width = 114;
            __main_shapeimage.Height = 100;
            __main_shapeimage.BackColor = System.Drawing.Color.FromArgb(-5264741);
            __main_shapeimage.Enabled = true;
            __main_shapeimage.Visible = true;
            __main_shapeimage.MyImageMode = "cStretchImage";
            __main_shapeimage.AddEvents();
            __main_calc.Controls.Add(__main_shapeimage);
            htControls.Add("__main_shapeimage", __main_shapeimage);

            // The calculator's Done and Menu items are both attached to the form itself. Every
            // other calculator menu hangs below Menu, either directly or through a group menu.
            __main_donemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_donemenu.name = "__main_donemenu";
            __main_donemenu.Text = "Done";
            __main_donemenu.Enabled = true;
            __main_donemenu.Checked = false;
            __main_donemenu.AddToObject("__main_calc");
            __main_donemenu.AddEvents();
            htControls.Add("__main_donemenu", __main_donemenu);

            // Menu is the root of the calculator's menu tree. Its order of items is the order in
            // which they are attached below: shape groups, a separator, Running Total, Show
            // Formula, Copy, then Options.
            __main_mainmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_mainmenu.name = "__main_mainmenu";
            __main_mainmenu.Text = "Menu";
            __main_mainmenu.Enabled = true;
            __main_mainmenu.Checked = false;
            __main_mainmenu.AddToObject("__main_calc");
            __main_mainmenu.AddEvents();
            htControls.Add("__main_mainmenu", __main_mainmenu);

            // Each shape group is created before its own items, because those items attach to the
            // group by name.
            __main_cubesmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_cubesmenu.name = "__main_cubesmenu";
            __main_cubesmenu.Text = "Cubes";
            __main_cubesmenu.Enabled = true;
            __main_cubesmenu.Checked = false;
            __main_cubesmenu.AddToObject("__main_mainmenu");
            __main_cubesmenu.AddEvents();
            htControls.Add("__main_cubesmenu", __main_cubesmenu);

            __main_cubemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_cubemenu.name = "__main_cubemenu";
            __main_cubemenu.Text = "Cube";
            __main_cubemenu.Enabled = true;
            __main_cubemenu.Checked = false;
            __main_cubemenu.AddToObject("__main_cubesmenu");
            __main_cubemenu.AddEvents();
            htControls.Add("__main_cubemenu", __main_cubemenu);

            __main_squareprismmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_squareprismmenu.name = "__main_squareprismmenu";
            __main_squareprismmenu.Text = "Square Prism";
            __main_squareprismmenu.Enabled = true;
            __main_squareprismmenu.Checked = false;
            __main_squareprismmenu.AddToObject("__main_cubesmenu");
            __main_squareprismmenu.AddEvents();
            htControls.Add("__main_squareprismmenu", __main_squareprismmenu);

            __main_prismmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_prismmenu.name = "__main_prismmenu";
            __main_prismmenu.Text = "Prism";
            __main_prismmenu.Enabled = true;
            __main_prismmenu.Checked = false;
            __main_prismmenu.AddToObject("__main_cubesmenu");
            __main_prismmenu.AddEvents();
            htControls.Add("__main_prismmenu", __main_prismmenu);

            __main_cylindersmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_cylindersmenu.name = "__main_cylindersmenu";
            __main_cylindersmenu.Text = "Cylinders";
            __main_cylindersmenu.Enabled = true;
            __main_cylindersmenu.Checked = false;
            __main_cylindersmenu.AddToObject("__main_mainmenu");
            __main_cylindersmenu.AddEvents();
            htControls.Add("__main_cylindersmenu", __main_cylindersmenu);

            __main_cylindermenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_cylindermenu.name = "__main_cylindermenu";
            __main_cylindermenu.Text = "Cylinder";
            __main_cylindermenu.Enabled = true;
            __main_cylindermenu.Checked = false;
            __main_cylindermenu.AddToObject("__main_cylindersmenu");
            __main_cylindermenu.AddEvents();
            htControls.Add("__main_cylindermenu", __main_cylindermenu);

            __main_cylinderportionmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_cylinderportionmenu.name = "__main_cylinderportionmenu";
            __main_cylinderportionmenu.Text = "Cylinder Portion";
            __main_cylinderportionmenu.Enabled = true;
            __main_cylinderportionmenu.Checked = false;
            __main_cylinderportionmenu.AddToObject("__main_cylindersmenu");
            __main_cylinderportionmenu.AddEvents();
            htControls.Add("__main_cylinderportionmenu", __main_cylinderportionmenu);

            __main_hollowcylindermenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_hollowcylindermenu.name = "__main_hollowcylindermenu";
            __main_hollowcylindermenu.Text = "Hollow Cylinder";
            __main_hollowcylindermenu.Enabled = true;
            __main_hollowcylindermenu.Checked = false;
            __main_hollowcylindermenu.AddToObject("__main_cylindersmenu");
            __main_hollowcylindermenu.AddEvents();
            htControls.Add("__main_hollowcylindermenu", __main_hollowcylindermenu);

            __main_cylindersegmentmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_cylindersegmentmenu.name = "__main_cylindersegmentmenu";
            __main_cylindersegmentmenu.Text = "Cylinder Segment";
            __main_cylindersegmentmenu.Enabled = true;
            __main_cylindersegmentmenu.Checked = false;
            __main_cylindersegmentmenu.AddToObject("__main_cylindersmenu");
            __main_cylindersegmentmenu.AddEvents();
            htControls.Add("__main_cylindersegmentmenu", __main_cylindersegmentmenu);

            __main_pyramidsmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_pyramidsmenu.name = "__main_pyramidsmenu";
            __main_pyramidsmenu.Text = "Pyramids";
            __main_pyramidsmenu.Enabled = true;
            __main_pyramidsmenu.Checked = false;
            __main_pyramidsmenu.AddToObject("__main_mainmenu");
            __main_pyramidsmenu.AddEvents();
            htControls.Add("__main_pyramidsmenu", __main_pyramidsmenu);

            __main_pyramidmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_pyramidmenu.name = "__main_pyramidmenu";
            __main_pyramidmenu.Text = "Pyramid";
            __main_pyramidmenu.Enabled = true;
            __main_pyramidmenu.Checked = false;
            __main_pyramidmenu.AddToObject("__main_pyramidsmenu");
            __main_pyramidmenu.AddEvents();
            htControls.Add("__main_pyramidmenu", __main_pyramidmenu);

            // The pyramid frustum comes in three menu items: side, circumscribed and inscribed.
            // Each has its own handler registered above.
            __main_pyramidfrustrumsidemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_pyramidfrustrumsidemenu.name = "__main_pyramidfrustrumsidemenu";
            __main_pyramidfrustrumsidemenu.Text = "Frustrum Side";
            __main_pyramidfrustrumsidemenu.Enabled = true;
            __main_pyramidfrustrumsidemenu.Checked = false;
            __main_pyramidfrustrumsidemenu.AddToObject("__main_pyramidsmenu");
            __main_pyramidfrustrumsidemenu.AddEvents();
            htControls.Add("__main_pyramidfrustrumsidemenu", __main_pyramidfrustrumsidemenu);

            __main_pyramidfrustrumcircmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_pyramidfrustrumcircmenu.name = "__main_pyramidfrustrumcircmenu";
            __main_pyramidfrustrumcircmenu.Text = "Frustrum Circumscribed";
            __main_pyramidfrustrumcircmenu.Enabled = true;
            __main_pyramidfrustrumcircmenu.Checked = false;
            __main_pyramidfrustrumcircmenu.AddToObject("__main_pyramidsmenu");
            __main_pyramidfrustrumcircmenu.AddEvents();
            htControls.Add("__main_pyramidfrustrumcircmenu", __main_pyramidfrustrumcircmenu);

            __main_pyramidfrustruminmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_pyramidfrustruminmenu.name = "__main_pyramidfrustruminmenu";
            __main_pyramidfrustruminmenu.Text = "Frustrum Inscribed";
            __main_pyramidfrustruminmenu.Enabled = true;
            __main_pyramidfrustruminmenu.Checked = false;
            __main_pyramidfrustruminmenu.AddToObject("__main_pyramidsmenu");
            __main_pyramidfrustruminmenu.AddEvents();
            htControls.Add("__main_pyramidfrustruminmenu", __main_pyramidfrustruminmenu);

            __main_spheresmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_spheresmenu.name = "__main_spheresmenu";
            __main_spheresmenu.Text = "Spheres";
            __main_spheresmenu.Enabled = true;
            __main_spheresmenu.Checked = false;
            __main_spheresmenu.AddToObject("__main_mainmenu");
            __main_spheresmenu.AddEvents();
            htControls.Add("__main_spheresmenu", __main_spheresmenu);

            __main_ellipsoidmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_ellipsoidmenu.name = "__main_ellipsoidmenu";
            __main_ellipsoidmenu.Text = "Ellipsoid";
            __main_ellipsoidmenu.Enabled = true;
            __main_ellipsoidmenu.Checked = false;
            __main_ellipsoidmenu.AddToObject("__main_spheresmenu");
            __main_ellipsoidmenu.AddEvents();
            htControls.Add("__main_ellipsoidmenu", __main_ellipsoidmenu);

            __main_spheremenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_spheremenu.name = "__main_spheremenu";
            __main_spheremenu.Text = "Sphere";
            __main_spheremenu.Enabled = true;
            __main_spheremenu.Checked = false;
            __main_spheremenu.AddToObject("__main_spheresmenu");
            __main_spheremenu.AddEvents();
            htControls.Add("__main_spheremenu", __main_spheremenu);

            __main_sphericalsectormenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_sphericalsectormenu.name = "__main_sphericalsectormenu";
            __main_sphericalsectormenu.Text = "Spherical Sector";
            __main_sphericalsectormenu.Enabled = true;
            __main_sphericalsectormenu.Checked = false;
            __main_sphericalsectormenu.AddToObject("__main_spheresmenu");
            __main_sphericalsectormenu.AddEvents();
            htControls.Add("__main_sphericalsectormenu", __main_sphericalsectormenu);

            __main_sphericalsegmentmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_sphericalsegmentmenu.name = "__main_sphericalsegmentmenu";
            __main_sphericalsegmentmenu.Text = "Spherical Segment";
            __main_sphericalsegmentmenu.Enabled = true;
            __main_sphericalsegmentmenu.Checked = false;
            __main_sphericalsegmentmenu.AddToObject("__main_spheresmenu");
            __main_sphericalsegmentmenu.AddEvents();
            htControls.Add("__main_sphericalsegmentmenu", __main_sphericalsegmentmenu);

            __main_sphericalzonemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_sphericalzonemenu.name = "__main_sphericalzonemenu";
            __main_sphericalzonemenu.Text = "Spherical Zone";
            __main_sphericalzonemenu.Enabled = true;
            __main_sphericalzonemenu.Checked = false;
            __main_sphericalzonemenu.AddToObject("__main_spheresmenu");
            __main_sphericalzonemenu.AddEvents();
            htControls.Add("__main_sphericalzonemenu", __main_sphericalzonemenu);

            __main_sphericalwedgemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_sphericalwedgemenu.name = "__main_sphericalwedgemenu";
            __main_sphericalwedgemenu.Text = "Spherical Wedge";
            __main_sphericalwedgemenu.Enabled = true;
            __main_sphericalwedgemenu.Checked = false;
            __main_sphericalwedgemenu.AddToObject("__main_spheresmenu");
            __main_sphericalwedgemenu.AddEvents();
            htControls.Add("__main_sphericalwedgemenu", __main_sphericalwedgemenu);

            __main_hollowspheremenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_hollowspheremenu.name = "__main_hollowspheremenu";
            __main_hollowspheremenu.Text = "Hollow Sphere";
            __main_hollowspheremenu.Enabled = true;
            __main_hollowspheremenu.Checked = false;
            __main_hollowspheremenu.AddToObject("__main_spheresmenu");
            __main_hollowspheremenu.AddEvents();
            htControls.Add("__main_hollowspheremenu", __main_hollowspheremenu);

            __main_othersmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_othersmenu.name = "__main_othersmenu";
            __main_othersmenu.Text = "Others";
            __main_othersmenu.Enabled = true;
            __main_othersmenu.Checked = false;
            __main_othersmenu.AddToObject("__main_mainmenu");
            __main_othersmenu.AddEvents();
            htControls.Add("__main_othersmenu", __main_othersmenu);

            __main_conemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_conemenu.name = "__main_conemenu";
            __main_conemenu.Text = "Cone";
            __main_conemenu.Enabled = true;
            __main_conemenu.Checked = false;
            __main_conemenu.AddToObject("__main_othersmenu");
            __main_conemenu.AddEvents();
            htControls.Add("__main_conemenu", __main_conemenu);

            __main_conefrustrummenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_conefrustrummenu.name = "__main_conefrustrummenu";
            __main_conefrustrummenu.Text = "Cone Frustrum";
            __main_conefrustrummenu.Enabled = true;
            __main_conefrustrummenu.Checked = false;
            __main_conefrustrummenu.AddToObject("__main_othersmenu");
            __main_conefrustrummenu.AddEvents();
            htControls.Add("__main_conefrustrummenu", __main_conefrustrummenu);

            __main_circularbarrelmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_circularbarrelmenu.name = "__main_circularbarrelmenu";
            __main_circularbarrelmenu.Text = "Circular Barrel";
            __main_circularbarrelmenu.Enabled = true;
            __main_circularbarrelmenu.Checked = false;
            __main_circularbarrelmenu.AddToObject("__main_othersmenu");
            __main_circularbarrelmenu.AddEvents();
            htControls.Add("__main_circularbarrelmenu", __main_circularbarrelmenu);

            __main_parabolicbarrelmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_parabolicbarrelmenu.name = "__main_parabolicbarrelmenu";
            __main_parabolicbarrelmenu.Text = "Parabolic Barrel";
            __main_parabolicbarrelmenu.Enabled = true;
            __main_parabolicbarrelmenu.Checked = false;
            __main_parabolicbarrelmenu.AddToObject("__main_othersmenu");
            __main_parabolicbarrelmenu.AddEvents();
            htControls.Add("__main_parabolicbarrelmenu", __main_parabolicbarrelmenu);

            __main_paraboloidmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_paraboloidmenu.name = "__main_paraboloidmenu";
            __main_paraboloidmenu.Text = "Paraboloid";
            __main_paraboloidmenu.Enabled = true;
            __main_paraboloidmenu.Checked = false;
            __main_paraboloidmenu.AddToObject("__main_othersmenu");
            __main_paraboloidmenu.AddEvents();
            htControls.Add("__main_paraboloidmenu", __main_paraboloidmenu);

            __main_paraboloidsegmentmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_paraboloidsegmentmenu.name = "__main_paraboloidsegmentmenu";
            __main_paraboloidsegmentmenu.Text = "Paraboloid Segment";
            __main_paraboloidsegmentmenu.Enabled = true;
            __main_paraboloidsegmentmenu.Checked = false;
            __main_paraboloidsegmentmenu.AddToObject("__main_othersmenu");
            __main_paraboloidsegmentmenu.AddEvents();
            htControls.Add("__main_paraboloidsegmentmenu", __main_paraboloidsegmentmenu);

            __main_torusmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_torusmenu.name = "__main_torusmenu";
            __main_torusmenu.Text = "Torus";
            __main_torusmenu.Enabled = true;
            __main_torusmenu.Checked = false;
            __main_torusmenu.AddToObject("__main_othersmenu");
            __main_torusmenu.AddEvents();
            htControls.Add("__main_torusmenu", __main_torusmenu);

            __main_wedgemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_wedgemenu.name = "__main_wedgemenu";
            __main_wedgemenu.Text = "Wedge";
            __main_wedgemenu.Enabled = true;
            __main_wedgemenu.Checked = false;
            __main_wedgemenu.AddToObject("__main_othersmenu");
            __main_wedgemenu.AddEvents();
            htControls.Add("__main_wedgemenu", __main_wedgemenu);

            // In Windows menus a text of "-" is drawn as a separator line rather than a clickable
            // item. It still has to be registered by its name like any other menu.
            __main_menu3 = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_menu3.name = "__main_menu3";
            __main_menu3.Text = "-";
            __main_menu3.Enabled = true;
            __main_menu3.Checked = false;
            __main_menu3.AddToObject("__main_mainmenu");
            __main_menu3.AddEvents();
            htControls.Add("__main_menu3", __main_menu3);

            // Running Total is a submenu that holds Add, Subtract and Clear, then a separator,
            // then Show. Its own click has no handler registered above; only its items have one.
            __main_runningtotalmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_runningtotalmenu.name = "__main_runningtotalmenu";
            __main_runningtotalmenu.Text = "Running Total";
            __main_runningtotalmenu.Enabled = true;
            __main_runningtotalmenu.Checked = false;
            __main_runningtotalmenu.AddToObject("__main_mainmenu");
            __main_runningtotalmenu.AddEvents();
            htControls.Add("__main_runningtotalmenu", __main_runningtotalmenu);

            __main_addmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_addmenu.name = "__main_addmenu";
            __main_addmenu.Text = "Add";
            __main_addmenu.Enabled = true;
            __main_addmenu.Checked = false;
            __main_addmenu.AddToObject("__main_runningtotalmenu");
            __main_addmenu.AddEvents();
            htControls.Add("__main_addmenu", __main_addmenu);

            __main_subtractmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_subtractmenu.name = "__main_subtractmenu";
            __main_subtractmenu.Text = "Subtract";
            __main_subtractmenu.Enabled = true;
            __main_subtractmenu.Checked = false;
            __main_subtractmenu.AddToObject("__main_runningtotalmenu");
            __main_subtractmenu.AddEvents();
            htControls.Add("__main_subtractmenu", __main_subtractmenu);

            __main_clearmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_clearmenu.name = "__main_clearmenu";
            __main_clearmenu.Text = "Clear";
            __main_clearmenu.Enabled = true;
            __main_clearmenu.Checked = false;
            __main_clearmenu.AddToObject("__main_runningtotalmenu");
            __main_clearmenu.AddEvents();
            htControls.Add("__main_clearmenu", __main_clearmenu);

            __main_menu4 = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_menu4.name = "__main_menu4";
            __main_menu4.Text = "-";
            __main_menu4.Enabled = true;
            __main_menu4.Checked = false;
            __main_menu4.AddToObject("__main_runningtotalmenu");
            __main_menu4.AddEvents();
            htControls.Add("__main_menu4", __main_menu4);

            __main_showmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_showmenu.name = "__main_showmenu";
            __main_showmenu.Text = "Show";
            __main_showmenu.Enabled = true;
            __main_showmenu.Checked = false;
            __main_showmenu.AddToObject("__main_runningtotalmenu");
            __main_showmenu.AddEvents();
            htControls.Add("__main_showmenu", __main_showmenu);

            __main_showformulamenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_showformulamenu.name = "__main_showformulamenu";
            __main_showformulamenu.Text = "Show Formula";
            __main_showformulamenu.Enabled = true;
            __main_showformulamenu.Checked = false;
            __main_showformulamenu.AddToObject("__main_mainmenu");
            __main_showformulamenu.AddEvents();
            htControls.Add("__main_showformulamenu", __main_showformulamenu);

            // Copy is a group with two items, Volume and Surface Area. Each has its own click
            // handler registered above.
            __main_copymenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_copymenu.name = "__main_copymenu";
            __main_copymenu.Text = "Copy";
            __main_copymenu.Enabled = true;
            __main_copymenu.Checked = false;
            __main_copymenu.AddToObject("__main_mainmenu");
            __main_copymenu.AddEvents();
            htControls.Add("__main_copymenu", __main_copymenu);

            __main_copyvolumemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_copyvolumemenu.name = "__main_copyvolumemenu";
            __main_copyvolumemenu.Text = "Volume";
            __main_copyvolumemenu.Enabled = true;
            __main_copyvolumemenu.Checked = false;
            __main_copyvolumemenu.AddToObject("__main_copymenu");
            __main_copyvolumemenu.AddEvents();
            htControls.Add("__main_copyvolumemenu", __main_copyvolumemenu);

            __main_copysurfaceareamenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_copysurfaceareamenu.name = "__main_copysurfaceareamenu";
            __main_copysurfaceareamenu.Text = "Surface Area";
            __main_copysurfaceareamenu.Enabled = true;
            __main_copysurfaceareamenu.Checked = false;
            __main_copysurfaceareamenu.AddToObject("__main_copymenu");
            __main_copysurfaceareamenu.AddEvents();
            htControls.Add("__main_copysurfaceareamenu", __main_copysurfaceareamenu);

            // Options holds Degrees and Radians, a separator, Language, a separator, and About.
            // Both angle items start unchecked here, so any check mark on them has to be set
            // elsewhere.
            __main_optionsmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_optionsmenu.name = "__main_optionsmenu";
            __main_optionsmenu.Text = "Options";
            __main_optionsmenu.Enabled = true;
            __main_optionsmenu.Checked = false;
            __main_optionsmenu.AddToObject("__main_mainmenu");
            __main_optionsmenu.AddEvents();
            htControls.Add("__main_optionsmenu", __main_optionsmenu);

            __main_degreesmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_degreesmenu.name = "__main_degreesmenu";
            __main_degreesmenu.Text = "Degrees";
            __main_degreesmenu.Enabled = true;
            __main_degreesmenu.Checked = false;
            __main_degreesmenu.AddToObject("__main_optionsmenu");
            __main_degreesmenu.AddEvents();
            htControls.Add("__main_degreesmenu", __main_degreesmenu);

            __main_radiansmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_radiansmenu.name = "__main_radiansmenu";
            __main_radiansmenu.Text = "Radians";
            __main_radiansmenu.Enabled = true;
            __main_radiansmenu.Checked = false;
            __main_radiansmenu.AddToObject("__main_optionsmenu");
            __main_radiansmenu.AddEvents();
            htControls.Add("__main_radiansmenu", __main_radiansmenu);

            __main_menu1 = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_menu1.name = "__main_menu1";
            __main_menu1.Text = "-";
            __main_menu1.Enabled = true;
            __main_menu1.Checked = false;
            __main_menu1.AddToObject("__main_optionsmenu");
            __main_menu1.AddEvents();
            htControls.Add("__main_menu1", __main_menu1);

            __main_languagemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_languagemenu.name = "__main_languagemenu";
            __main_languagemenu.Text = "Language";
            __main_languagemenu.Enabled = true;
            __main_languagemenu.Checked = false;
            __main_languagemenu.AddToObject("__main_optionsmenu");
            __main_languagemenu.AddEvents();
            htControls.Add("__main_languagemenu", __main_languagemenu);

            __main_menu5 = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_menu5.name = "__main_menu5";
            __main_menu5.Text = "-";
            __main_menu5.Enabled = true;
            __main_menu5.Checked = false;
            __main_menu5.AddToObject("__main_optionsmenu");
            __main_menu5.AddEvents();
            htControls.Add("__main_menu5", __main_menu5);

            // About... is attached to Options, not to the about form. That form has only its own
            // Done and Send menus.
            __main_aboutmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
            __main_aboutmenu.name = "__main_aboutmenu";
            __main_aboutmenu.Text = "About...";
            __main_aboutmenu.Enabled = true;
            __main_aboutmenu.Checked = false;
            __main_aboutmenu.AddToObject("__main_optionsmenu");
            __main_aboutmenu.AddEvents();
            htControls.Add("__main_aboutmenu", __main_aboutmenu);
        }
    }
}

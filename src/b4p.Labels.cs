/*
 * Drives the main window of a volume and surface-area calculator: each shape menu handler stores a
 * numeric code in var__main_shapeselected and calls __main_initializewindow, and
 * __main_defaultlabels turns that code into formula text for the labels. The input change handlers
 * act only for the box holding focus. They record a value when it is a positive number and call
 * __main_calculateresult, or otherwise fall back to showing the formulas; __main_fitdecimalnumber
 * turns a computed value into label text. State is shared through var__main_ fields holding
 * "true"/"false" strings, compared case-insensitively, and UI text passes through __main_lang.
 * Every method returns a string, and each catches any exception, reports it through ShowError and
 * returns "".
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Dbasic;
using Dbasic.EnhancedControls;

namespace Dbasic {
public partial class b4p {

//## CSharpCode.Code
private string __main_defaultlabels(string var__main_clearlabel)
{string _result = "";
// Shows the formulas rather than numbers for the shape code in var__main_shapeselected: it fills
// the volume and surface-area labels and builds var__main_formulatext, with _result holding the
// translated note on what the surface area covers. Passing "true" in any case only empties the
// directions label and leaves the other labels as they were.
string _surfacearea = "";
string _volume = "";
string _volumesign = "";
try {
if (var__main_clearlabel.ToLower(cul)=="true") {
//Return to clear the labels
__main_directionslabel.Text = "";
return "";
}
_volume = "";
_surfacearea = "";
var _setdone = false;
// The while loop acts as a switch. A matched code sets _setdone and breaks; an unmatched nonempty
// code breaks with both formulas empty; an empty code is retried once as "0", so having no
// selection shows the circular barrel formulas.
string _switchblock = var__main_shapeselected;
while (true) {
if (_switchblock ==  "0") {
//Circular Barrel
_volume = "πh(2R²+r²)/3";
_setdone = true;
}
else if (_switchblock ==  "1") {
//Ellipsoid-Lemon
_volume = "4πh(2R²+Rr+¾r²)/15";
_setdone = true;
}
else if (_switchblock ==  "10") {
//Cone
_volume = "πr²h/3";
_surfacearea = "πr√(r²+h²)";
_result = __main_lang("Conical surface area excluding end surface");
_setdone = true;
}
else if (_switchblock ==  "11") {
//Cone - Frustrum
_volume = "πh(R²+Rr+r²)/3";
_surfacearea = "πs(R+r)";
_result = __main_lang("Conical surface area excluding end surfaces");
_setdone = true;
}
else if (_switchblock ==  "20") {
//Cube
_volume = "s³";
_surfacearea = "6s²";
_result = __main_lang("Total area of all surfaces");
_setdone = true;
}
else if (_switchblock ==  "30") {
//Cylinder
_volume = "πr²h";
_surfacearea = "2πrh";
_result = __main_lang("Cylindrical surface area excluding end surfaces");
_setdone = true;
}
else if (_switchblock ==  "31") {
//Cylinder Portion
_volume = "πr²(h+H)/2";
_surfacearea = "πr(h+H)";
_result = __main_lang("Cylindrical surface area excluding end surfaces");
_setdone = true;
}
else if (_switchblock ==  "32") {
//Hollow Cylinder
_volume = "πh(R²-r²)";
_setdone = true;
}
else if (_switchblock ==  "33") {
//Hollow Cylinder Segment
_volume = "½[rL - c(r-b)]h";
_surfacearea = "Lh";
_result = __main_lang("Cylindrical surface area excluding flat surfaces") + " " + __main_lang("where L is the arc length");
_setdone = true;
}
else if (_switchblock ==  "40") {
//Paraboloid
_volume = "½πr²h";
_surfacearea = "4πh{√[(r²+(r²/2h)²)]³ - (r²/2h)³}/3r²";
_result = __main_lang("Parabolic surface area excluding end surface");
_setdone = true;
}
else if (_switchblock ==  "41") {
//Paraboloid Segment
_volume = "πh(R²+r²)/2";
_setdone = true;
}
else if (_switchblock ==  "50") {
//Prism
_volume = "abc";
_surfacearea = "2(ab+ac+bc)";
_result = __main_lang("Total area of all surfaces");
_setdone = true;
}
else if (_switchblock ==  "51") {
//Pyramid
_volume = "nhsr/2";
_surfacearea = "ns(r + h)";
_result = __main_lang("Total area of all surfaces");
_setdone = true;
}
else if (_switchblock ==  "60") {
//Pyramid - Inscribed Frustrum
_volume = "nsrh/6";
_surfacearea = "ns√(h² + r²)/2";
_result = __main_lang("Area excluding end surface");
_setdone = true;
}
else if (_switchblock ==  "61") {
//Pyramid - Circumscribed Frustrum
_volume = "h{ns²/4tan(π/n) + nS²/4tan(π/n) + √[ns²/4tan(π/n) * nS²/4tan(π/n)]}/3";
_surfacearea = "½n(s+S)√{h² + [S/2tan(π/n) - s/2tan(π/n)]²}";
_result = __main_lang("Area excluding end surfaces");
_setdone = true;
}
else if (_switchblock ==  "62") {
//Pyramid - Circumscribed Frustrum
_volume = "h{nr²tan(π/n) + nR²tan(π/n) + √[nr²tan(π/n) * nR²tan(π/n)]}/3";
_surfacearea = "½n[2rtan(π/n) + 2Rtan(π/n)]√[h² + (R - r)²]";
_result = __main_lang("Area excluding end surfaces");
_setdone = true;
}
else if (_switchblock ==  "63") {
//Pyramid - Inscribed Frustrum
_volume = "h{½nr²sin(2π/n) + ½nR²sin(2π/n) + √[½nr²sin(2π/n) * ½nR²sin(2π/n)]}/3";
_surfacearea = "½n[2rsin(π/n) + 2Rsin(π/n)]√{h² + [Rcos(π/n) - rcos(π/n)]²}";
_result = __main_lang("Area excluding end surfaces");
_setdone = true;
}
else if (_switchblock ==  "70") {
//Sphere
_volume = "4πabc/3";
_setdone = true;
}
else if (_switchblock ==  "71") {
_volume = "4πr³/3";
_surfacearea = "4πr²";
_result = __main_lang("Area of surface");
_setdone = true;
}
else if (_switchblock ==  "72") {
_volume = "2πr²h/3";
_surfacearea = "πr(2h+½c)";
_result = __main_lang("Total area of spherical and conical surface");
_setdone = true;
}
else if (_switchblock ==  "73") {
_volume = "πh²(r-h/3)";
_surfacearea = "2πrh";
_result = __main_lang("Area of spherical surface");
_setdone = true;
}
else if (_switchblock ==  "74") {
_volume = "πh(3c²/4 + 3C²/4 + h²)/6";
_surfacearea = "2πh√{C²/4 + [(C² - c² - 4h²)/8h]²}";
_result = __main_lang("Area of spherical surface");
_setdone = true;
}
else if (_switchblock ==  "75") {
// The two forms agree once φ is converted by π/180: 2(φπ/180)r³/3 equals φπr³/270, and 2(φπ/180)r²
// equals φπr²/90.
if (var__main_degselected.ToLower(cul)=="true") {
//Degrees selected
_volume = "φπr³/270";
_surfacearea = "φπr²/90";
}
else {
_volume = "2φr³/3";
_surfacearea = "2φr²";
}
_result = __main_lang("Area of spherical surface");
_setdone = true;
}
else if (_switchblock ==  "76") {
_volume = "4π/3(R³-r³)";
_setdone = true;
}
else if (_switchblock ==  "80") {
//Torus
_volume = "2π²Rr²";
_surfacearea = "4π²Rr";
_result = __main_lang("Area of surface");
_setdone = true;
}
else if (_switchblock ==  "90") {
//Wedge
_volume = "(2a+c)bh/6";
_setdone = true;
}
if (_setdone==true || _switchblock != "") break;
_switchblock = "0";
} 

_volumesign = " = ";
if((var__main_shapeselected==""?0d:double.Parse(var__main_shapeselected,cul))<2) {
_volumesign = " ≈ ";
}
// With var__main_trialversion set to "true", every shape except "73" has its volume formula
// replaced by the translated "Full Version Only" and its surface-area slot replaced by a fixed
// text.
if (var__main_trialversion.ToLower(cul)=="true" && (((""+var__main_shapeselected))=="73") == false) {
//Trial version ended
_volume = __main_lang((("Full Version Only")+""));
_surfacearea = (("volumetools.example")+"");
}
__main_volumelabel.Text = __main_lang("V") + _volumesign + _volume;
__main_surfacearealabel.Text = __main_lang("SA") + " = " + _surfacearea;
var__main_formulatext = __main_lang("Volume") + _volumesign + _volume;
// The formula text gains the surface-area line and its note only when the shape has a surface
// formula. Each of the two lines starts with "*", which matches the asterisk that
// __main_fitdecimalnumber puts in the "SA*" label.
if (_surfacearea!="") {
var__main_formulatext = var__main_formulatext + "\r\n\r\n*";
var__main_formulatext = var__main_formulatext + __main_lang("Surface Area") + " = " + _surfacearea;
var__main_formulatext = var__main_formulatext + "\r\n\r\n*" + _result;

}

// Resets the directions label to opaque black, undoing the red set by __main_invalidinput.
__main_directionslabel.ForeColor = System.Drawing.Color.FromArgb((int) (System.Convert.ToUInt32("FF000000", 16)));

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_defaultlabels");}
return "";
}

//## CSharpCode.Code
private string __main_loadcombobox()
{string _switchvar = "";
string _index = "";
string _fileindex = "";
string _addvalue = "";
try {
//Load the list of languages
_index = "0";
// Tells __main_langcombobox_selectionchanged to skip the next selection event, so filling and
// selecting the list here does not read a language file.
var__main_ignorelang = "true";
((ArrayList)(htControls[("__main_langfiles")])).Clear();
__main_langcombobox.Items.Clear();
// The loop below takes the file paths from the ArrayList that is stored under "__main_langfiles"
// in htControls, which is the same name handed to FileSearch.
Other.FileSearch(("__main_langfiles"),b4pdir,"*.lng").ToString(cul);
__main_langcombobox.Items.Add(("English"));
_fileindex = "0";
// _counterY and _fileindex advance together, with the second kept as a string used for indexing.
// When no file is found, _lastfile is -1 and the loop body never runs.
double _lastfile = ((ArrayList)(htControls[("__main_langfiles")])).Count - 1;
double _counterY = double.Parse(_fileindex, cul);
for(; _counterY <= _lastfile; _counterY = _counterY + 1) {
// The path is split on either kind of slash, and the last piece is the file name shown without
// ".lng".
var__main_path = (((ArrayList)(htControls[("__main_langfiles")]))[((int)(((""+_fileindex)=="")?0d:double.Parse(_fileindex,cul)))].ToString()).Split('\\', '/');
// For example, a path ending in "\lang\French.lng" splits into pieces whose last one,
// "French.lng", becomes "French".
_addvalue = var__main_path[((int)(((var__main_path.GetLength(0)))-1))];
_switchvar = _addvalue == null ? "" : _addvalue;
_switchvar = _switchvar.Replace(".lng","");
// A file named English.lng is not added a second time, but it can still match
// var__main_langselected below, and IndexOf then finds the first entry, index 0.
if ((((""+_switchvar))=="English") == false) {
//English is always first, so don't add it again
__main_langcombobox.Items.Add((_switchvar));
}

if (CompareEqual(var__main_langselected, _switchvar)) {
//Get the index value: the entry's place in the list, which counts English once, at 0
_index = __main_langcombobox.Items.IndexOf(_switchvar).ToString(cul);

}

_fileindex = (_counterY + 1).ToString(cul);
} 

// _index stays "0", the English entry, when no entry matches the saved language.
__main_langcombobox.SelectedIndex = ((int)(((""+_index)=="")?0d:double.Parse(_index,cul)));

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_loadcombobox");}
return "";
}

//## CSharpCode.Code
private string __main_ainput_gotfocus()
{try {
// Focusing box A after a calculation, while A itself holds no recorded value, wipes all inputs and
// results so that a new calculation starts.
if (var__main_arecorded.ToLower(cul) != "true" && var__main_calculationperformed.ToLower(cul)=="true") {
//Since this is not the first control, then clear the window
__main_clearwindow();

}

// Only A's flag is set to "true" here, and each change handler shown returns at once unless its
// own flag is set. As a result, only the box that has focus triggers a calculation.
var__main_afocus = "true";
var__main_bfocus = "false";
var__main_cfocus = "false";
var__main_dfocus = "false";
var__main_efocus = "false";
 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_ainput_gotfocus");}
return "";
}

//## CSharpCode.Code
private string __main_clearwindow()
{try {
// Every input box is reset to black with empty text, then the formulas are redrawn and all
// recorded flags are cleared. Once var__main_calculationperformed is "false",
// __main_ainput_gotfocus no longer clears the window.
__main_ainput.ForeColor = System.Drawing.Color.FromArgb((int) (System.Convert.ToUInt32("FF000000", 16)));
__main_binput.ForeColor = System.Drawing.Color.FromArgb((int) (System.Convert.ToUInt32("FF000000", 16)));
__main_cinput.ForeColor = System.Drawing.Color.FromArgb((int) (System.Convert.ToUInt32("FF000000", 16)));
__main_dinput.ForeColor = System.Drawing.Color.FromArgb((int) (System.Convert.ToUInt32("FF000000", 16)));
__main_einput.ForeColor = System.Drawing.Color.FromArgb((int) (System.Convert.ToUInt32("FF000000", 16)));
__main_ainput.Text = "";
__main_binput.Text = "";
__main_cinput.Text = "";
__main_dinput.Text = "";
__main_einput.Text = "";
__main_defaultlabels("false");
var__main_arecorded = "false";
var__main_brecorded = "false";
var__main_crecorded = "false";
var__main_drecorded = "false";
var__main_erecorded = "false";
var__main_calculationperformed = "false";
 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_clearwindow");}
return "";
}

//## CSharpCode.Code
private string __main_updatemenus()
{try {
//Update menu display text
__main_donemenu.Text = __main_lang("Done");
// Every caption is fetched through __main_lang, so calling this again after a language file is
// read relabels the menus. The "..." is appended after translation, so it is never part of the
// looked-up text.
__main_mainmenu.Text = __main_lang("Menu");
__main_cubesmenu.Text = __main_lang("Cubes");
__main_cylindersmenu.Text = __main_lang("Cylinders");
__main_pyramidsmenu.Text = __main_lang("Pyramids");
__main_spheresmenu.Text = __main_lang("Spheres");
__main_othersmenu.Text = __main_lang("Others");
__main_circularbarrelmenu.Text = __main_lang("Circular Barrel");
__main_conemenu.Text = __main_lang("Cone");
__main_conefrustrummenu.Text = __main_lang("Cone Frustrum");
__main_cubemenu.Text = __main_lang("Cube");
__main_cylindermenu.Text = __main_lang("Cylinder");
__main_cylinderportionmenu.Text = __main_lang("Cylinder Portion");
__main_cylindersegmentmenu.Text = __main_lang("Cylinder Segment");
__main_ellipsoidmenu.Text = __main_lang("Ellipsoid");
__main_pyramidfrustrumcircmenu.Text = __main_lang("Frustrum Circumscribed");
__main_pyramidfrustruminmenu.Text = __main_lang("Frustrum Inscribed");
__main_hollowcylindermenu.Text = __main_lang("Hollow Cylinder");
__main_hollowspheremenu.Text = __main_lang("Hollow Sphere");
__main_paraboloidmenu.Text = __main_lang("Paraboloid");
__main_paraboloidsegmentmenu.Text = __main_lang("Paraboloid Segment");
__main_parabolicbarrelmenu.Text = __main_lang("Parabolic Barrel");
__main_prismmenu.Text = __main_lang("Prism");
__main_pyramidmenu.Text = __main_lang("Pyramid");
__main_pyramidfrustrumsidemenu.Text = __main_lang("Frustrum Side");
__main_spheremenu.Text = __main_lang("Sphere");
__main_sphericalsectormenu.Text = __main_lang("Spherical Sector");
__main_sphericalsegmentmenu.Text = __main_lang("Spherical Segment");
__main_sphericalwedgemenu.Text = __main_lang("Spherical Wedge");
__main_sphericalzonemenu.Text = __main_lang("Spherical Zone");
__main_squareprismmenu.Text = __main_lang("Square Prism");
__main_torusmenu.Text = __main_lang("Torus");
__main_wedgemenu.Text = __main_lang("Wedge");
__main_runningtotalmenu.Text = __main_lang("Running Total");
__main_addmenu.Text = __main_lang("Add") + "...";
__main_subtractmenu.Text = __main_lang("Subtract") + "...";
__main_clearmenu.Text = __main_lang("Clear");
__main_showmenu.Text = __main_lang("Show") + "...";
__main_showformulamenu.Text = __main_lang("Show Formula") + "...";
__main_copymenu.Text = __main_lang("Copy");
__main_copyvolumemenu.Text = __main_lang("Volume");
__main_copysurfaceareamenu.Text = __main_lang("Surface Area");
__main_optionsmenu.Text = __main_lang("Options");
__main_degreesmenu.Text = __main_lang("Degrees");
__main_radiansmenu.Text = __main_lang("Radians");
__main_languagemenu.Text = __main_lang("Language") + "...";
__main_aboutmenu.Text = __main_lang("About") + "...";
__main_doneaboutmenu.Text = __main_lang("Done");
__main_sendmenu.Text = __main_lang("Send");

// The prefix of the app label does not go through __main_lang; only the version number is
// appended.
__main_applabel.Text = ("Volume Calculator v") + var__main_versionno;
__main_langlabel.Text = __main_lang("Language") + ":";
__main_sendlabel.Text = __main_lang("Send us your feedback") + ":";

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_updatemenus");}
return "";
}

//## CSharpCode.Code
private string __main_wedgemenu_click()
{try {
// Each shape menu handler stores the code that __main_defaultlabels switches on and then calls
// __main_initializewindow; Wedge uses "90".
var__main_shapeselected = "90";
__main_initializewindow();

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_wedgemenu_click");}
return "";
}

//## CSharpCode.Code
private string __main_sphericalsegmentmenu_click()
{try {
// "73" is the only shape exempted from the trial-version replacement text in __main_defaultlabels
// and __main_fitdecimalnumber.
var__main_shapeselected = "73";
__main_initializewindow();

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_sphericalsegmentmenu_click");}
return "";
}

//## CSharpCode.Code
private string __main_binputchanged_newevent()
{string _edit_pos = "";
try {
if (var__main_bfocus.ToLower(cul) != "true") {
//Do not let this function run if it is not valid
return "";

}

// The caret position is read and then written back as the same value, passing through a string
// formatted with cul.
_edit_pos = __main_binput.SelectionStart.ToString(cul);
__main_binput.SelectionStart = ((int)(((""+_edit_pos)=="")?0d:double.Parse(_edit_pos,cul)));
// A value is recorded only if Other.IsNumber accepts it and it parses as greater than zero. "2.5"
// records B and recalculates, while "0", "-2" or "abc" clear the flag and bring the plain formulas
// back.
if (Other.IsNumber(__main_binput.Text)=="true" && double.Parse(__main_binput.Text,cul)>0) {
var__main_brecorded = "true";
__main_calculateresult();
}
else {
var__main_brecorded = "false";
__main_defaultlabels("false");

}

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_binputchanged_newevent");}
return "";
}

//## CSharpCode.Code
private string __main_cylindermenu_click()
{try {
// Cylinder maps to "30", which __main_defaultlabels shows as πr²h with 2πrh for the side surface.
var__main_shapeselected = "30";
__main_initializewindow();

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_cylindermenu_click");}
return "";
}

//## CSharpCode.Code
private string __main_ainputchanged_newevent()
{string _edit_pos = "";
try {
if (var__main_afocus.ToLower(cul) != "true") {
//Do not let this function run if it is not valid
return "";

}

_edit_pos = __main_ainput.SelectionStart.ToString(cul);
__main_ainput.SelectionStart = ((int)(((""+_edit_pos)=="")?0d:double.Parse(_edit_pos,cul)));
// Box A uses the same rule as box B, recording only a positive number before recalculating.
if (Other.IsNumber(__main_ainput.Text)=="true" && double.Parse(__main_ainput.Text,cul)>0) {
var__main_arecorded = "true";
__main_calculateresult();
}
else {
var__main_arecorded = "false";
__main_defaultlabels("false");

}

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_ainputchanged_newevent");}
return "";
}

//## CSharpCode.Code
private string __main_aboutmenu_click()
{try {
// The About form is shown first and then filled by __main_aboutload.
__main_about.show();
__main_aboutload();

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_aboutmenu_click");}
return "";
}

//## CSharpCode.Code
private string __main_degtorad(string var__main_tobechanged)
{string _result = "";
try {
//Convert degrees to radians
//180 degrees = pi radians
var__main_tobechanged = ((((""+var__main_tobechanged)=="")?0d:double.Parse(var__main_tobechanged,cul)) * 3.14159265358979).ToString(cul);
var__main_tobechanged = ((((""+var__main_tobechanged)=="")?0d:double.Parse(var__main_tobechanged,cul)) / 180).ToString(cul);
_result = var__main_tobechanged;

 return _result;
}
catch (Exception __ex__) {ShowError(__ex__, "__main_degtorad");}
return "";
}

//## CSharpCode.Code
private string __main_langcombobox_selectionchanged(string var__main_index, string var__main_value)
{try {
// The chosen entry's text, for example "French", becomes var__main_langselected and is handed to
// __main_lang_read.
if (var__main_ignorelang.ToLower(cul) != "true") {
var__main_langselected = var__main_value;
__main_lang_read(var__main_langselected);

}

// The flag is cleared on every call, so the skip set by __main_loadcombobox covers exactly one
// event.
var__main_ignorelang = "false";

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_langcombobox_selectionchanged");}
return "";
}

//## CSharpCode.Code
private string __main_runningtotal(string var__main_tobechanged)
{try {
// Shows the given text unchanged in a box with only an OK button, titled with the translated
// "Total Volume".
System.Windows.Forms.MessageBox.Show(var__main_tobechanged,__main_lang("Total Volume"),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.None,System.Windows.Forms.MessageBoxDefaultButton.Button1);

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_runningtotal");}
return "";
}

//## CSharpCode.Code
private string __main_fitdecimalnumber(string var__main_tobechanged, string var__main_volumesurfacearea)
{string _result = "";
try {
// var__main_volumesurfacearea "true" means surface area, and any other value means volume. The raw
// value, or its trial replacement, is stored in var__main_surfacearearesult or
// var__main_volumeresult before any prefix is added, so those fields never hold "V =" or "SA"
// text.
_result = var__main_tobechanged;
if (var__main_trialversion.ToLower(cul)=="true" && (((""+var__main_shapeselected))=="73") == false) {
//Trial version expired
if (var__main_volumesurfacearea.ToLower(cul)=="true") {
//Surface Area
_result = (("volumetools.example")+"");
}
else {
_result = __main_lang((("Full Version Only")+""));
}
}
if (var__main_volumesurfacearea.ToLower(cul)=="true") {
//Surface area
var__main_surfacearearesult = _result;
}
else {
var__main_volumeresult = _result;

}
// For example, shape "30" with "12.5" gives "V = 12.5" for volume and "SA* = 12.5" for surface
// area. Shapes "0" and "1" give "V ≈ 12.5" or "SA ≈ 12.5", without the asterisk.
if((var__main_shapeselected==""?0d:double.Parse(var__main_shapeselected,cul))<2) {
_result = " ≈ " + _result;
}
else if (var__main_volumesurfacearea.ToLower(cul)=="true") {
_result = "* = " + _result;
}
else {
_result = " = " + _result;

}
if (var__main_volumesurfacearea.ToLower(cul)=="true") {
_result = __main_lang("SA") + _result;
}
else {
_result = __main_lang("V") + _result;

}

return _result;
}
catch (Exception __ex__) {ShowError(__ex__, "__main_fitdecimalnumber");}
return "";
}

//## CSharpCode.Code
private string __main_notifyresponse_stream()
{string _strnotifytext = "";
try {
// A var__main_notifytext of a single space marks the first check, and on that check the
// notification image is always created. On later checks it is created only when the fetched text
// differs from the text stored at the end of the previous call.
_strnotifytext = __main_notifyresponse.AsyncString;
if (!(((""+var__main_notifytext))==" ")) {
//This is not the first time notifications are being checked
if (CompareEqual(var__main_notifytext, _strnotifytext) == false) {
//Has notification
string _enhancedname = (Other.FixRuntimeControlName("Calc","main")).ToLower(cul);
//Create the enhanced image
CEnhancedImage _nimage = new CEnhancedImage(this);
// The image is placed at 215,0 with a size of 20 by 20, inside the control stored under "_" plus
// the lowercased runtime name of "Calc".
_nimage.name = "_" + (Other.FixRuntimeControlName("NotificationImage","main")).ToLower(cul);
_nimage.Left = 215;
_nimage.Top = 0;
_nimage.Width = 20;
_nimage.Height = 20;
_nimage.BackColor = System.Drawing.Color.Beige;
_nimage.ForeColor = System.Drawing.Color.Black;
((System.Windows.Forms.Control)(htControls[("_"+_enhancedname)])).Controls.Add(_nimage);
// Hashtable.Add throws on a key that already exists, so an entry with this name is removed first
// and a repeated notification replaces the stored reference.
htControls.Remove(_nimage.name);
htControls.Add(_nimage.name,_nimage);
_nimage.AddEvents();
((CEnhancedImage)(htControls[("__main_notificationimage")])).MyImageMode = ("cstretchimage");
((CEnhancedImage)(htControls[("__main_notificationimage")])).MyBitmap = Other.GetBitmapFromString((var__main_images[31] == null ? "" : var__main_images[31]));
((CEnhancedImage)(htControls[("__main_notificationimage")])).BringToFront();
var__main_notifylook = "false";
}

}
else {
//First time checking for notifications
string _enhancedname = (Other.FixRuntimeControlName("Calc","main")).ToLower(cul);
//Create the enhanced image
CEnhancedImage _nimage = new CEnhancedImage(this);
// This branch builds the image the same way as the branch above, without comparing the fetched
// text.
_nimage.name = "_" + (Other.FixRuntimeControlName("NotificationImage","main")).ToLower(cul);
_nimage.Left = 215;
_nimage.Top = 0;
_nimage.Width = 20;
_nimage.Height = 20;
_nimage.BackColor = System.Drawing.Color.Beige;
_nimage.ForeColor = System.Drawing.Color.Black;
((System.Windows.Forms.Control)(htControls[("_"+_enhancedname)])).Controls.Add(_nimage);
htControls.Remove(_nimage.name);
htControls.Add(_nimage.name,_nimage);
_nimage.AddEvents();
((CEnhancedImage)(htControls[("__main_notificationimage")])).MyImageMode = ("cstretchimage");
((CEnhancedImage)(htControls[("__main_notificationimage")])).MyBitmap = Other.GetBitmapFromString((var__main_images[31] == null ? "" : var__main_images[31]));
((CEnhancedImage)(htControls[("__main_notificationimage")])).BringToFront();
var__main_notifylook = "false";

}
var__main_notifytext = _strnotifytext;

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_notifyresponse_stream");}
return "";
}

//## CSharpCode.Code
private string __main_binput_keypress(string var__main_key)
{try {
// Every key except a digit, backspace (8), comma (44) or period (46) is blocked by setting
// handled. Typing "a" is blocked, while "7" and "," pass.
if (!Char.IsDigit(var__main_key[0]) && (( var__main_key[0])!=8) && (( var__main_key[0])!=44) && (( var__main_key[0])!=46)) {
__main_binput.handled = true;
}

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_binput_keypress");}
return "";
}

//## CSharpCode.Code
private string __main_radiansmenu_click()
{try {
// The flag decides which formula form shape "75" uses, and __main_loadinterface is called
// afterwards.
var__main_degselected = "false";
__main_loadinterface();

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_radiansmenu_click");}
return "";
}

//## CSharpCode.Code
private string __main_paraboloidsegmentmenu_click()
{try {
// Paraboloid Segment maps to "41", which has a volume formula but no surface-area formula.
var__main_shapeselected = "41";
__main_initializewindow();

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_paraboloidsegmentmenu_click");}
return "";
}

//## CSharpCode.Code
private string __main_showinputs(string var__main_numberofinputs)
{try {
// This only turns boxes on, and box A is not touched. A count of "2" shows B and C with their
// labels, and "4" shows B through E. No box is hidden here, and any other count changes nothing;
// "" goes round once as "0" and then stops.
bool _setdone = false;
string _switchblock = var__main_numberofinputs;
while (true) {
if (_switchblock ==  "1") {
//  Update inputbox visibility
__main_binput.Visible = true;
__main_blabel.Visible = true;
_setdone = true;
}
else if (_switchblock ==  "2") {
//  Update inputbox visibility
__main_binput.Visible = true;
__main_blabel.Visible = true;
__main_cinput.Visible = true;
__main_clabel.Visible = true;
_setdone = true;
}
else if (_switchblock ==  "3") {
//  Update inputbox visibility
__main_binput.Visible = true;
__main_blabel.Visible = true;
__main_cinput.Visible = true;
__main_clabel.Visible = true;
__main_dinput.Visible = true;
__main_dlabel.Visible = true;
_setdone = true;
}
else if (_switchblock ==  "4") {
//  Update inputbox visibility
__main_binput.Visible = true;
__main_blabel.Visible = true;
__main_cinput.Visible = true;
__main_clabel.Visible = true;
__main_dinput.Visible = true;
__main_dlabel.Visible = true;
__main_einput.Visible = true;
__main_elabel.Visible = true;
_setdone = true;
}
if (_setdone==true || _switchblock != "") break;
_switchblock = "0";
} 

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_showinputs");}
return "";
}

//## CSharpCode.Code
private string __main_invalidinput(string var__main_tobechanged)
{try {
// Turns the directions label red and shows the given message, or the translated "Invalid Input"
// when the message is empty.
__main_directionslabel.ForeColor = System.Drawing.Color.FromArgb((int) (System.Convert.ToUInt32("FFFF0000", 16)));
if (!(((""+var__main_tobechanged))=="")) {
__main_directionslabel.Text = var__main_tobechanged;
}
else {
__main_directionslabel.Text = __main_lang("Invalid Input");

}
// Only boxes whose value is not recorded are emptied, so valid entries stay while unaccepted text
// is removed.
if (var__main_arecorded.ToLower(cul) != "true") {
__main_ainput.Text = "";

}
if (var__main_brecorded.ToLower(cul) != "true") {
__main_binput.Text = "";

}
if (var__main_crecorded.ToLower(cul) != "true") {
__main_cinput.Text = "";

}
if (var__main_drecorded.ToLower(cul) != "true") {
__main_dinput.Text = "";

}
if (var__main_erecorded.ToLower(cul) != "true") {
__main_einput.Text = "";

}

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_invalidinput");}
return "";
}

//## CSharpCode.Code
private string __main_cylinderportionmenu_click()
{try {
// Cylinder Portion maps to "31", where h and H are averaged in both formulas.
var__main_shapeselected = "31";
__main_initializewindow();

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_cylinderportionmenu_click");}
return "";
}

//## CSharpCode.Code
private string __main_einputchanged_newevent()
{string _edit_pos = "";
try {
if (var__main_efocus.ToLower(cul) != "true") {
//Do not let this function run if it is not valid
return "";

}

_edit_pos = __main_einput.SelectionStart.ToString(cul);
__main_einput.SelectionStart = ((int)(((""+_edit_pos)=="")?0d:double.Parse(_edit_pos,cul)));
// Box E uses the same rule: only a positive number is recorded before recalculating.
if (Other.IsNumber(__main_einput.Text)=="true" && double.Parse(__main_einput.Text,cul)>0) {
var__main_erecorded = "true";
__main_calculateresult();
}
else {
var__main_erecorded = "false";
__main_defaultlabels("false");

}

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_einputchanged_newevent");}
return "";
}

//## CSharpCode.Code
private string __main_circularbarrelmenu_click()
{try {
// Circular Barrel maps to "0", one of the two codes shown with "≈".
var__main_shapeselected = "0";
__main_initializewindow();

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_circularbarrelmenu_click");}
return "";
}

//## CSharpCode.Code
private string __main_cubemenu_click()
{try {
// Cube maps to "20", which is shown as s³ with 6s² for all faces.
var__main_shapeselected = "20";
__main_initializewindow();

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_cubemenu_click");}
return "";
}

//## CSharpCode.Code
private string __main_notifytimer_tick()
{try {
//Check for more notifications
__main_checknotifications();
((CEnhancedTimer)(htControls[("__main_notifytimer")])).Enabled = false;

 // The timer is disabled right after __main_checknotifications runs, so each time it is enabled it
 // leads to a single check.
 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_notifytimer_tick");}
return "";
}

//## CSharpCode.Code
private string __main_ellipsoidmenu_click()
{try {
// Ellipsoid maps to "70", which __main_defaultlabels shows as 4πabc/3 with no surface-area
// formula.
var__main_shapeselected = "70";
__main_initializewindow();

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_ellipsoidmenu_click");}
return "";
}

//## CSharpCode.Code
private string __main_squareprismmenu_click()
{try {
// Square Prism maps to "50", which has the abc volume formula and 2(ab+ac+bc) for its surface.
var__main_shapeselected = "50";
__main_initializewindow();

 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_squareprismmenu_click");}
return "";
}

//## CSharpCode.Code
private string __main_calc_close()
{try {
//The app is closing
//Save the inis
__main_inisave();

 // __main_inisave runs when the form closes, and an exception there is reported through ShowError.
 return "";
}
catch (Exception __ex__) {ShowError(__ex__, "__main_calc_close");}
return "";
}

}
}

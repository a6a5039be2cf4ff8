/*
 * Handlers for a form that posts user feedback, tracks which input field has focus, loads images
 * sized for the screen, switches shapes from menus and translates UI text. The send handler builds
 * a request and a body stream, then a response object, and starts the request last. Each object is
 * registered in htControls and CEnhancedObject.htObjectNames. Every handler reports exceptions
 * through ShowError and returns an empty string.
 */
using System;
using HTTP;
using BinaryFile;
using Dbasic;
using Dbasic.EnhancedControls;
namespace Dbasic{
public partial class b4p{
private string __main_sendmenu_click(){ 
string var__main_OSName;
string var__main_line;
try {
// Sets the status label to opaque red while sending; __main_doneaboutmenu_click sets it back to
// opaque black.
__main_sendlabel.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xFFFF0000));
__main_sendlabel.Text = __main_lang("Sending Message")+"...";
// Removes the old request's entry from htObjectNames before replacing it, so the name table does
// not keep the previous instance; the stream and response below follow the same pattern.
if (htControls["__main_request"]!=null) {
CEnhancedObject.htObjectNames.Remove(htControls["__main_request"]);
}
__main_request =new WebRequest("http://www.contact-service.example/volumecalculator/contact.php");
htControls["__main_request"]=__main_request;
CEnhancedObject.htObjectNames[__main_request] = "__main_request";
__main_request.Response +=new System.EventHandler(CEnhancedObject.HandleEvent);
__main_request.Method ="POST";
__main_request.ContentType ="application/x-www-form-urlencoded";
if (htControls["__main_stream"]!=null) {
CEnhancedObject.htObjectNames.Remove(htControls["__main_stream"]);
}
// The body stream comes from the request, so the request's method and content type are set first,
// and the body is written before GetAsyncResponse starts the send.
__main_stream =new BinaryFile.BinaryFile(__main_request.GetStream(),true);
htControls["__main_stream"]=__main_stream;
CEnhancedObject.htObjectNames[__main_stream] = "__main_stream";
var__main_OSName = "PC";
// cPPC is compared with "true" ignoring case; only then is the hardware field "WM" instead of
// "PC".
if (cPPC.ToLower(cul)=="true") {
var__main_OSName = "WM";
}
// Only the feedback text goes through __main_replacesendchars; the other values are joined as they
// are. The screen sizes are formatted with cul.
var__main_line = "lang="+var__main_langselected+"&v="+var__main_versionno+"&id="+var__main_idno+"&hw="+var__main_OSName+"&width="+screenX.ToString(cul)+"&height="+screenY.ToString(cul)+"&f="+__main_replacesendchars(__main_sendtextbox.Text);
__main_stream.WriteBytes(__main_stream.StringToBytes(var__main_line));
if (htControls["__main_response"]!=null) {
CEnhancedObject.htObjectNames.Remove(htControls["__main_response"]);
}
// The response object and its Stream handler are set up before the asynchronous request starts.
__main_response =new WebResponse();
htControls["__main_response"]=__main_response;
CEnhancedObject.htObjectNames[__main_response] = "__main_response";
__main_response.Stream +=new System.EventHandler(CEnhancedObject.HandleEvent);
// Returns at once; the reply arrives later through the Response and Stream events.
__main_request.GetAsyncResponse();return "";
}
catch (Exception ex){
ShowError(ex,"__main_sendmenu_click");
return "";
}
}
private string __main_dinput_gotfocus(){ 
try {
// The window is cleared only when a calculation has been done and the D value is not marked as
// recorded. Both flags are strings compared with "true" ignoring case.
if (var__main_drecorded.ToLower(cul) != "true" && var__main_calculationperformed.ToLower(cul)=="true") {
__main_clearwindow();
}
// Afterwards only the D focus flag is "true".
var__main_afocus = "false";
var__main_bfocus = "false";
var__main_cfocus = "false";
var__main_dfocus = "true";
var__main_efocus = "false";return "";
}
catch (Exception ex){
ShowError(ex,"__main_dinput_gotfocus");
return "";
}
}
private string __main_populate_images(){ 
string var__main_imagefolder;
try {
var__main_imagefolder = "qvga/";
// A scaleX above 1.5 picks "vga/", otherwise "qvga/"; for example, a scale of 2 gives
// "vga/Logo.png".
if (scaleX>1.5) {
var__main_imagefolder = "vga/";
}
// The order of this array matters: indexes 27, 28 and 29, used below, are Logo, Background and
// Panel.
this.var__main_images = new string[]{var__main_imagefolder+"CircularBarrel.png",var__main_imagefolder+"Cone.png",var__main_imagefolder+"ConeFrustrum.png",var__main_imagefolder+"Cube.png",var__main_imagefolder+"Cylinder.png",var__main_imagefolder+"CylinderPortion1.png",var__main_imagefolder+"CylinderPortion2.png",var__main_imagefolder+"CylinderSegment.png",var__main_imagefolder+"Ellipsoid.png",var__main_imagefolder+"FrustrumCircumscribed.png",var__main_imagefolder+"FrustrumInscribed.png",var__main_imagefolder+"HollowCylinder.png",var__main_imagefolder+"HollowSphere.png",var__main_imagefolder+"Paraboloid.png",var__main_imagefolder+"ParaboloidSegment.png",var__main_imagefolder+"ParabolicBarrel.png",var__main_imagefolder+"Prism.png",var__main_imagefolder+"Pyramid.png",var__main_imagefolder+"PyramidFrustrum.png",var__main_imagefolder+"Sphere.png",var__main_imagefolder+"SphericalSector.png",var__main_imagefolder+"SphericalSegment.png",var__main_imagefolder+"SphericalWedge.png",var__main_imagefolder+"SphericalZone.png",var__main_imagefolder+"SquarePrism.png",var__main_imagefolder+"Torus.png",var__main_imagefolder+"Wedge.png",var__main_imagefolder+"Logo.png",var__main_imagefolder+"Background.png",var__main_imagefolder+"Panel.png",var__main_imagefolder+"Icon.png",var__main_imagefolder+"Notification.png"};


// A null path is passed as "".
__main_calc.MyBitmap=Other.GetBitmapFromString(var__main_images[28]==null?"":var__main_images[28]);
__main_logoimage.MyBitmap=Other.GetBitmapFromString(var__main_images[27]==null?"":var__main_images[27]);
__main_rightedgeimage.MyBitmap=Other.GetBitmapFromString(var__main_images[29]==null?"":var__main_images[29]);return "";
}
catch (Exception ex){
ShowError(ex,"__main_populate_images");
return "";
}
}
private string __main_doneaboutmenu_click(){ 
try {
__main_sendlabel.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)0xFF000000));
__main_about.close();return "";
}
catch (Exception ex){
ShowError(ex,"__main_doneaboutmenu_click");
return "";
}
}
private string __main_conemenu_click(){ 
try {
// The shape code is stored as a string before __main_initializewindow rebuilds the window.
var__main_shapeselected = "10";
__main_initializewindow();return "";
}
catch (Exception ex){
ShowError(ex,"__main_conemenu_click");
return "";
}
}
/// <summary>
/// The index and value are ignored; any change of selection just rebuilds the window.
/// </summary>
private string __main_shapepicker_selectionchanged(string var__main_index,string var__main_value){ 
try {
__main_initializewindow();return "";
}
catch (Exception ex){
ShowError(ex,"__main_shapepicker_selectionchanged");
return "";
}
}
private string __main_hollowcylindermenu_click(){ 
try {
var__main_shapeselected = "32";
__main_initializewindow();return "";
}
catch (Exception ex){
ShowError(ex,"__main_hollowcylindermenu_click");
return "";
}
}
private string __main_lang(string var__main_word){ 
string var__main_result;
string var__main_string;
string var__main_item;
double forlimit3;
double forvar3;
try {
var__main_result = "";
var__main_string = "";
var__main_item = "";
// For "English" the word is returned unchanged without searching.
if (!LCompareEqual(var__main_langselected,"English")) {
var__main_string = "0";
// The loop counter is kept both as a double and as a string, and each row index is parsed back
// from the string. For example, three rows give a limit of 2, so rows 0, 1 and 2 are searched.
forlimit3 = ((System.Array)var__main_langarray).GetLength(0) - 1.0;
for (forvar3 = double.Parse(var__main_string,cul);forvar3<=forlimit3;var__main_string = (forvar3 = forvar3+1.0).ToString(cul)){
var__main_item = ((string[,])var__main_langarray)[((var__main_string=="")?0:(int)double.Parse(var__main_string,cul)),0];
// The first row whose column 0 matches the word returns its column 1, and a null translation
// becomes "".
if (CompareEqual(var__main_word,var__main_item==null?"":var__main_item)) {
var__main_result = ((string[,])var__main_langarray)[((var__main_string=="")?0:(int)double.Parse(var__main_string,cul)),1];
return var__main_result==null?"":var__main_result;
}
}
}
// If no row matches, the original word is returned; if an exception occurs, the result is ""
// instead.
return var__main_word;
}
catch (Exception ex){
ShowError(ex,"__main_lang");
return "";
}
}
}
}

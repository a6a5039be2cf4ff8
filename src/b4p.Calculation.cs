using System;
using System.Drawing;
using Dbasic;
using Dbasic.EnhancedControls;

namespace Dbasic
{
    public partial class b4p
    {
    /// <summary>
    /// Works out the dimensions the user left out, writes them in blue into their boxes and shows
    /// the volume and surface area of the selected shape. Nothing changes until the inputs the
    /// directions ask for are recorded; impossible inputs show "Invalid Input".
    /// </summary>
    private string __main_calculateresult()
    {
    string _p = "";
    string _x = "";
    string _shape = "";
    try {
    var _box = new[] { __main_ainput, __main_binput, __main_cinput, __main_dinput, __main_einput };
    string[] _recorded = { var__main_arecorded, var__main_brecorded, var__main_crecorded, var__main_drecorded, var__main_erecorded };
    bool[] _k = new bool[5];
    double[] _d = new double[5];
    for (int i = 0; i < 5; i++) {
    _k[i] = _recorded[i].ToLower(cul) == "true";
    _d[i] = _k[i] ? double.Parse(_box[i].Text, cul) : 0d;
    }
    // _count is the number of boxes the shape uses; _hassa tells whether it has a surface area.
    int _count = 0;
    bool _hassa = true;
    bool _sides = false;
    double _v = 0d, _sa = 0d, _t = 0d, _l = 0d, _a1 = 0d, _a2 = 0d;
    double pi = Math.PI;
    _shape = var__main_shapeselected == "" ? "0" : var__main_shapeselected;
    switch (_shape) {
    case "0":
    _count = 3; _hassa = false;
    if (__main_pickrecorded(_k, 0, 2, 3) == "") return "";
    _v = pi * _d[2] * (2 * _d[1] * _d[1] + _d[0] * _d[0]) / 3;
    break;
    case "1":
    _count = 3; _hassa = false;
    if (__main_pickrecorded(_k, 0, 2, 3) == "") return "";
    _v = 4 * pi * _d[2] * (2 * _d[1] * _d[1] + _d[1] * _d[0] + 0.75 * _d[0] * _d[0]) / 15;
    break;
    case "10":
    // Cone r, h, s: s² = r² + h².
    _count = 3;
    _p = __main_pickrecorded(_k, 0, 2, 2);
    if (_p == "01") _d[2] = Math.Sqrt(_d[0] * _d[0] + _d[1] * _d[1]);
    else if (_p == "02") _d[1] = Math.Sqrt(_d[2] * _d[2] - _d[0] * _d[0]);
    else if (_p == "12") _d[0] = Math.Sqrt(_d[2] * _d[2] - _d[1] * _d[1]);
    else return "";
    _v = pi * _d[0] * _d[0] * _d[1] / 3;
    _sa = pi * _d[0] * Math.Sqrt(_d[0] * _d[0] + _d[1] * _d[1]);
    break;
    case "11":
    // Cone frustrum r, R, h, s: s² = h² + (R - r)².
    _count = 4;
    _p = __main_pickrecorded(_k, 2, 3, 1);
    if (__main_pickrecorded(_k, 0, 1, 2) == "" || _p == "") return "";
    _t = _d[1] - _d[0];
    if (_p == "2") _d[3] = Math.Sqrt(_d[2] * _d[2] + _t * _t);
    else _d[2] = Math.Sqrt(_d[3] * _d[3] - _t * _t);
    _v = pi * _d[2] * (_d[1] * _d[1] + _d[1] * _d[0] + _d[0] * _d[0]) / 3;
    _sa = pi * _d[3] * (_d[1] + _d[0]);
    break;
    case "20":
    _count = 1;
    if (__main_pickrecorded(_k, 0, 0, 1) == "") return "";
    _v = _d[0] * _d[0] * _d[0];
    _sa = 6 * _d[0] * _d[0];
    break;
    case "30":
    _count = 2;
    if (__main_pickrecorded(_k, 0, 1, 2) == "") return "";
    _v = pi * _d[0] * _d[0] * _d[1];
    _sa = 2 * pi * _d[0] * _d[1];
    break;
    case "31":
    _count = 3;
    if (__main_pickrecorded(_k, 0, 2, 3) == "") return "";
    _v = pi * _d[0] * _d[0] * (_d[1] + _d[2]) / 2;
    _sa = pi * _d[0] * (_d[1] + _d[2]);
    break;
    case "32":
    // R not larger than r gives a volume that is not positive, which the check below rejects.
    _count = 3; _hassa = false;
    if (__main_pickrecorded(_k, 0, 2, 3) == "") return "";
    _v = pi * _d[2] * (_d[1] * _d[1] - _d[0] * _d[0]);
    break;
    case "33":
    // Cylinder segment h, r, b, c: c = 2√(b(2r - b)); L = 2r·asin(c/2r), the larger arc when b > r.
    _count = 4;
    _p = __main_pickrecorded(_k, 1, 3, 2);
    if (!_k[0] || _p == "") return "";
    if (_p == "12") _d[3] = 2 * Math.Sqrt(_d[2] * (2 * _d[1] - _d[2]));
    else if (_p == "13") _d[2] = _d[1] - Math.Sqrt(_d[1] * _d[1] - _d[3] * _d[3] / 4);
    else _d[1] = (_d[3] * _d[3] / 4 + _d[2] * _d[2]) / (2 * _d[2]);
    _l = 2 * _d[1] * Math.Asin(Math.Min(1d, _d[3] / (2 * _d[1])));
    if (_d[2] > _d[1]) _l = 2 * pi * _d[1] - _l;
    _v = (_d[1] * _l - _d[3] * (_d[1] - _d[2])) * _d[0] / 2;
    _sa = _l * _d[0];
    break;
    case "40":
    _count = 2;
    if (__main_pickrecorded(_k, 0, 1, 2) == "") return "";
    _v = pi * _d[0] * _d[0] * _d[1] / 2;
    _t = _d[0] * _d[0] / (2 * _d[1]);
    _sa = 4 * pi * _d[1] * (Math.Pow(Math.Sqrt(_d[0] * _d[0] + _t * _t), 3) - _t * _t * _t) / (3 * _d[0] * _d[0]);
    break;
    case "41":
    _count = 3; _hassa = false;
    if (__main_pickrecorded(_k, 0, 2, 3) == "") return "";
    _v = pi * _d[2] * (_d[1] * _d[1] + _d[0] * _d[0]) / 2;
    break;
    case "50":
    _count = 3;
    if (__main_pickrecorded(_k, 0, 2, 3) == "") return "";
    _v = _d[0] * _d[1] * _d[2];
    _sa = 2 * (_d[0] * _d[1] + _d[0] * _d[2] + _d[1] * _d[2]);
    break;
    case "51":
    case "60":
    // Prism and pyramid n, h, r, R, s: s = 2r·tan(π/n) = 2R·sin(π/n), r = R·cos(π/n).
    _count = 5; _sides = true;
    _p = __main_pickrecorded(_k, 2, 4, 1);
    if (__main_pickrecorded(_k, 0, 1, 2) == "" || _p == "") return "";
    _t = pi / _d[0];
    if (_p == "2") { _d[3] = _d[2] / Math.Cos(_t); _d[4] = 2 * _d[2] * Math.Tan(_t); }
    else if (_p == "3") { _d[2] = _d[3] * Math.Cos(_t); _d[4] = 2 * _d[3] * Math.Sin(_t); }
    else { _d[2] = _d[4] / (2 * Math.Tan(_t)); _d[3] = _d[4] / (2 * Math.Sin(_t)); }
    if (_shape == "51") {
    _v = _d[0] * _d[1] * _d[4] * _d[2] / 2;
    _sa = _d[0] * _d[4] * (_d[2] + _d[1]);
    }
    else {
    _v = _d[0] * _d[4] * _d[2] * _d[1] / 6;
    _sa = _d[0] * _d[4] * Math.Sqrt(_d[1] * _d[1] + _d[2] * _d[2]) / 2;
    }
    break;
    case "61":
    // n, h, s, S; each base has area n·side²/(4tan(π/n)).
    _count = 4; _sides = true;
    if (__main_pickrecorded(_k, 0, 3, 4) == "") return "";
    _t = Math.Tan(pi / _d[0]);
    _a1 = _d[0] * _d[2] * _d[2] / (4 * _t);
    _a2 = _d[0] * _d[3] * _d[3] / (4 * _t);
    _v = _d[1] * (_a1 + _a2 + Math.Sqrt(_a1 * _a2)) / 3;
    _l = _d[3] / (2 * _t) - _d[2] / (2 * _t);
    _sa = _d[0] * (_d[2] + _d[3]) * Math.Sqrt(_d[1] * _d[1] + _l * _l) / 2;
    break;
    case "62":
    _count = 4; _sides = true;
    if (__main_pickrecorded(_k, 0, 3, 4) == "") return "";
    _t = Math.Tan(pi / _d[0]);
    _a1 = _d[0] * _d[2] * _d[2] * _t;
    _a2 = _d[0] * _d[3] * _d[3] * _t;
    _v = _d[1] * (_a1 + _a2 + Math.Sqrt(_a1 * _a2)) / 3;
    _l = _d[3] - _d[2];
    _sa = _d[0] * (2 * _d[2] * _t + 2 * _d[3] * _t) * Math.Sqrt(_d[1] * _d[1] + _l * _l) / 2;
    break;
    case "63":
    _count = 4; _sides = true;
    if (__main_pickrecorded(_k, 0, 3, 4) == "") return "";
    _t = pi / _d[0];
    _a1 = _d[0] * _d[2] * _d[2] * Math.Sin(2 * _t) / 2;
    _a2 = _d[0] * _d[3] * _d[3] * Math.Sin(2 * _t) / 2;
    _v = _d[1] * (_a1 + _a2 + Math.Sqrt(_a1 * _a2)) / 3;
    _l = _d[3] * Math.Cos(_t) - _d[2] * Math.Cos(_t);
    _sa = _d[0] * (2 * _d[2] * Math.Sin(_t) + 2 * _d[3] * Math.Sin(_t)) * Math.Sqrt(_d[1] * _d[1] + _l * _l) / 2;
    break;
    case "70":
    _count = 3; _hassa = false;
    if (__main_pickrecorded(_k, 0, 2, 3) == "") return "";
    _v = 4 * pi * _d[0] * _d[1] * _d[2] / 3;
    break;
    case "71":
    _count = 1;
    if (__main_pickrecorded(_k, 0, 0, 1) == "") return "";
    _v = 4 * pi * _d[0] * _d[0] * _d[0] / 3;
    _sa = 4 * pi * _d[0] * _d[0];
    break;
    case "72":
    case "73":
    // Sector and segment r, h, c: c = 2√(h(2r - h)), r = (c²/4 + h²)/2h; from r and c the smaller h.
    // A height over the diameter gives no chord and is rejected by the check below.
    _count = 3;
    _p = __main_pickrecorded(_k, 0, 2, 2);
    if (_p == "01") _d[2] = 2 * Math.Sqrt(_d[1] * (2 * _d[0] - _d[1]));
    else if (_p == "02") _d[1] = _d[0] - Math.Sqrt(_d[0] * _d[0] - _d[2] * _d[2] / 4);
    else if (_p == "12") _d[0] = (_d[2] * _d[2] / 4 + _d[1] * _d[1]) / (2 * _d[1]);
    else return "";
    if (_shape == "72") {
    _v = 2 * pi * _d[0] * _d[0] * _d[1] / 3;
    _sa = pi * _d[0] * (2 * _d[1] + _d[2] / 2);
    }
    else {
    _v = pi * _d[1] * _d[1] * (_d[0] - _d[1] / 3);
    _sa = 2 * pi * _d[0] * _d[1];
    }
    break;
    case "74":
    _count = 3;
    if (__main_pickrecorded(_k, 0, 2, 3) == "") return "";
    _v = pi * _d[0] * (3 * _d[1] * _d[1] / 4 + 3 * _d[2] * _d[2] / 4 + _d[0] * _d[0]) / 6;
    _l = (_d[2] * _d[2] - _d[1] * _d[1] - 4 * _d[0] * _d[0]) / (8 * _d[0]);
    _sa = 2 * pi * _d[0] * Math.Sqrt(_d[2] * _d[2] / 4 + _l * _l);
    break;
    case "75":
    // φ is used in radians; __main_angletoolarge shows the message itself.
    _count = 2;
    if (__main_pickrecorded(_k, 0, 1, 2) == "") return "";
    _x = _d[1].ToString(cul);
    if (var__main_degselected.ToLower(cul) == "true") _x = __main_degtorad(_x);
    __main_defaultlabels("false");
    if (__main_angletoolarge(_x) == "true") return "";
    _t = double.Parse(_x, cul);
    _v = 2 * _t * _d[0] * _d[0] * _d[0] / 3;
    _sa = 2 * _t * _d[0] * _d[0];
    break;
    case "76":
    _count = 2; _hassa = false;
    if (__main_pickrecorded(_k, 0, 1, 2) == "") return "";
    _v = 4 * pi / 3 * (_d[1] * _d[1] * _d[1] - _d[0] * _d[0] * _d[0]);
    break;
    case "80":
    _count = 2;
    if (__main_pickrecorded(_k, 0, 1, 2) == "") return "";
    _v = 2 * pi * pi * _d[1] * _d[0] * _d[0];
    _sa = 4 * pi * pi * _d[1] * _d[0];
    break;
    case "90":
    _count = 4; _hassa = false;
    if (__main_pickrecorded(_k, 0, 3, 4) == "") return "";
    _v = (2 * _d[0] + _d[2]) * _d[1] * _d[3] / 6;
    break;
    default:
    return "";
    }
    bool _bad = _sides && _d[0] < 3;
    _bad = _bad || __main_notpositive(_v) || (_hassa && __main_notpositive(_sa));
    for (int i = 0; i < _count; i++) _bad = _bad || __main_notpositive(_d[i]);
    if (_bad) {
    __main_defaultlabels("false");
    __main_invalidinput("");
    return "";
    }
    for (int i = 0; i < _count; i++) {
    if (!_k[i]) {
    _box[i].ForeColor = Color.Blue;
    _box[i].Text = _d[i].ToString(cul);
    }
    }
    __main_volumelabel.Text = __main_fitdecimalnumber(_v.ToString(cul), "false");
    if (_hassa) __main_surfacearealabel.Text = __main_fitdecimalnumber(_sa.ToString(cul), "true");
    __main_defaultlabels("true");
    var__main_calculationperformed = "true";
    return "";
    }
    catch (System.Exception __ex) {
    ShowError(__ex, "__main_calculateresult");
    return "";
    }
    }

    /// <summary>
    /// Returns the indices (as digits, e.g. "02") of the first need recorded boxes among from..to,
    /// or "" when fewer are recorded.
    /// </summary>
    private string __main_pickrecorded(bool[] var__main_recorded, int var__main_from, int var__main_to, int var__main_need)
    {
    string _x = "";
    for (int i = var__main_from; i <= var__main_to && _x.Length < var__main_need; i++) {
    if (var__main_recorded[i]) _x = _x + i.ToString(cul);
    }
    return _x.Length == var__main_need ? _x : "";
    }

    // NaN fails "> 0", so a square root of a negative number also counts as not positive.
    private bool __main_notpositive(double var__main_value)
    {
    return !(var__main_value > 0d) || double.IsInfinity(var__main_value);
    }
    }
}

/*
 * Drives the calculator through its menus and inputs and reads back the labels, inputs and message
 * boxes it shows. Enter picks a shape and types values into the inputs in a-to-e order, Input and
 * Invalid read the results, and every check runs inside Run on the live program.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;
using static Driver;

// Job 4 (calculate) and job 5 (running total), through the running program. Only the Spherical
// Segment shows numbers in the trial; the other shapes are checked through the dimensions that
// the calculation fills in.
public class CalculationTests
{
    static readonly string[] Inputs = { "__main_ainput", "__main_binput", "__main_cinput", "__main_dinput", "__main_einput" };

    /// <summary>
    /// Removing the saved preferences makes each test start from the default shape rather than the
    /// last one chosen.
    /// </summary>
    public CalculationTests() { File.Delete(Preferences); }

    // Chooses a shape, then types each value that is not null into its input, a first.
    static void Enter(b4p p, string menu, params string[] values)
    {
        Menu(p, menu);
        // A null entry skips that input but keeps the later values on their own inputs, since the
        // position in values decides the input.
        for (int i = 0; i < values.Length; i++)
            if (values[i] != null) Type(p, Inputs[i], values[i]);
    }

    static string Input(b4p p, int i) => Text(p, Inputs[i]);

    /// <summary>
    /// Both the text and the red colour must match; colours are compared by ARGB because Color
    /// equality also compares how a colour was named, so Color.Red and an equal-valued colour from
    /// FromArgb are not equal.
    /// </summary>
    static bool Invalid(b4p p) =>
        Text(p, "__main_directionslabel") == "Invalid Input" && Control<CEnhancedLabel>(p, "__main_directionslabel").ForeColor.ToArgb() == Color.Red.ToArgb();

    [Fact]
    public void SphericalSegmentShowsVolumeAreaAndFillsInTheRest()
    {
        Run(p =>
        {
            // With r = 5 and h = 2: V = π·2²·(5 − 2/3) = 54.454…, and SA = 2π·5·2 = 62.83….
            Enter(p, "__main_sphericalsegmentmenu", "5", "2");
            Assert.StartsWith("V = 54.454", Text(p, "__main_volumelabel"));
            Assert.StartsWith("SA* = 62.83", Text(p, "__main_surfacearealabel"));
            Assert.Equal("8", Input(p, 2));
            // A value the program worked out is drawn in a colour other than black.
            Assert.NotEqual(Color.Black.ToArgb(), Control<CEnhancedTextBox>(p, Inputs[2]).ForeColor.ToArgb());
            Assert.Equal("", Text(p, "__main_directionslabel"));
            // The next two entries give the other pairs from the same segment and expect the
            // missing one back: 5 for r, then 2 for h.
            Enter(p, "__main_sphericalsegmentmenu", null, "2", "8");
            Assert.Equal("5", Input(p, 0));
            Enter(p, "__main_sphericalsegmentmenu", "5", null, "8");
            Assert.Equal("2", Input(p, 1));
            // h = 11 is more than the diameter 2·5 = 10, so the input is flagged, the worked-out
            // input is emptied and the formula comes back.
            Enter(p, "__main_sphericalsegmentmenu", "5", "11");
            Assert.True(Invalid(p));
            Assert.Equal("", Input(p, 2));
            Assert.Equal("V = πh²(r-h/3)", Text(p, "__main_volumelabel"));
            return true;
        });
    }

    [Fact]
    public void OtherShapesShowFullVersionOnlyInTheTrial()
    {
        Run(p =>
        {
            Enter(p, "__main_cubemenu", "2");
            Assert.Equal("V = Full Version Only", Text(p, "__main_volumelabel"));
            Assert.Equal("SA* = volumetools.example", Text(p, "__main_surfacearealabel"));
            return true;
        });
    }

    [Fact]
    public void MissingDimensionsAreWorkedOutForEveryKindOfShape()
    {
        Run(p =>
        {
            // Cone inputs are r, h and s; 3 and 4 give the slant 5, as in a 3-4-5 right triangle.
            Enter(p, "__main_conemenu", "3", "4");
            Assert.Equal("5", Input(p, 2));
            Enter(p, "__main_conefrustrummenu", "1", "4", null, "5");
            Assert.Equal("4", Input(p, 2));
            Enter(p, "__main_prismmenu", "4", "1", "1");
            // Long results are matched by their start: 1.4142 is the start of √2, and 1.7320 is
            // the start of √3.
            Assert.StartsWith("1.4142", Input(p, 3));
            Assert.Equal("2", Input(p, 4));
            Enter(p, "__main_pyramidmenu", "6", "1", null, "2");
            Assert.StartsWith("1.7320", Input(p, 2));
            Assert.Equal("2", Input(p, 4).Substring(0, 1));
            // Checked both ways: the 8 worked out from 1, 5 and 2 gives 5 back when typed with 1
            // and 2.
            Enter(p, "__main_cylindersegmentmenu", "1", "5", "2");
            Assert.Equal("8", Input(p, 3));
            Enter(p, "__main_cylindersegmentmenu", "1", null, "2", "8");
            Assert.Equal("5", Input(p, 1));
            return true;
        });
    }

    [Fact]
    public void InputsThatCannotMakeTheSolidAreInvalid()
    {
        Run(p =>
        {
            // h = 4 with s = 3 is refused because a slant can't be shorter than the height.
            Enter(p, "__main_conemenu", null, "4", "3");
            Assert.True(Invalid(p));
            Enter(p, "__main_hollowcylindermenu", "2", "2", "1");
            Assert.True(Invalid(p));
            Enter(p, "__main_hollowspheremenu", "3", "2");
            Assert.True(Invalid(p));
            Enter(p, "__main_pyramidmenu", "2", "1", "1");
            Assert.True(Invalid(p));
            Enter(p, "__main_cylindersegmentmenu", "1", "1", "3");
            Assert.True(Invalid(p));
            // In the default degree unit, 400 is more than a full turn of 360 and is refused,
            // while 90 clears the message.
            Enter(p, "__main_sphericalwedgemenu", "1", "400");
            Assert.True(Invalid(p));
            Enter(p, "__main_sphericalwedgemenu", "1", "90");
            Assert.Equal("", Text(p, "__main_directionslabel"));
            return true;
        });
    }

    [Fact]
    public void RunningTotalAddsSubtractsClearsAndShows()
    {
        string[] shown = new string[4];
        int i = 0;
        // Stores the next Total Volume message and moves i on; since ++i > 0 is always true once
        // reached, it returns false only while no such message has appeared.
        System.Func<b4p, bool> take = p => (shown[i] = TakeMessage("Total Volume")) != null && ++i > 0;
        // Each menu that opens a message box is chosen with MenuLater, and the step after it takes
        // the message.
        Run(p => { Enter(p, "__main_sphericalsegmentmenu", "5", "2"); MenuLater(p, "__main_addmenu"); return true; },
            take,
            p => { MenuLater(p, "__main_addmenu"); return true; },
            take,
            p => { MenuLater(p, "__main_subtractmenu"); return true; },
            take,
            p => { Menu(p, "__main_clearmenu"); MenuLater(p, "__main_showmenu"); return true; },
            take);
        // Volume of the r = 5, h = 2 segment; two adds give 2V, a subtract brings it back to V,
        // and clear then show gives 0.
        double volume = System.Math.PI * 4 * (5 - 2 / 3d);
        double[] expected = { volume, 2 * volume, volume, 0 };
        // Compared to 6 decimal places, with the message parsed in the invariant culture.
        for (int k = 0; k < 4; k++) Assert.Equal(expected[k], double.Parse(shown[k], System.Globalization.CultureInfo.InvariantCulture), 6);
    }
}

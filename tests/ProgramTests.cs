/*
 * Starts the real program for each test and checks one job of the calculator window: the default
 * shape, the shape and unit menus, typing, copying, the About window, resizing, and the
 * preferences and language files read at the next start. Each test clears the preferences file
 * first, and the assembly attribute turns off parallel runs, since every test shares that file,
 * the clipboard and the folder beside the program. A step that opens a modal box uses MenuLater or
 * BeginInvoke, and the next step returns false while its result is not yet there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;
using static Driver;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs of the calculator window, each through the running program.
public class ProgramTests
{
    public ProgramTests() { File.Delete(Preferences); }

    /// <summary>
    /// Reads the check mark of the named MenuItem.
    /// </summary>
    static bool Checked(b4p p, string menu) => Control<MenuItem>(p, menu).Checked;

    [Fact]
    public void StartShowsSphericalSegment()
    {
        Run(p =>
        {
            Assert.Equal(new[] { "r", "h", "c" }, new[] { Text(p, "__main_alabel"), Text(p, "__main_blabel"), Text(p, "__main_clabel") });
            Assert.True(Control<CEnhancedTextBox>(p, "__main_cinput").Visible);
            // The spherical segment takes three inputs, so the fourth stays hidden.
            Assert.False(Control<CEnhancedTextBox>(p, "__main_dinput").Visible);
            Assert.True(Checked(p, "__main_sphericalsegmentmenu"));
            Assert.Equal("Enter any two inputs", Text(p, "__main_directionslabel"));
            Assert.Equal("V = πh²(r-h/3)", Text(p, "__main_volumelabel"));
            return true;
        });
    }

    [Fact]
    public void ChoosingAShapeChecksItAloneAndShowsItsLayout()
    {
        Run(p =>
        {
            Menu(p, "__main_conemenu");
            Assert.True(Checked(p, "__main_conemenu"));
            Assert.False(Checked(p, "__main_sphericalsegmentmenu"));
            Assert.Equal(new[] { "r", "h", "s" }, new[] { Text(p, "__main_alabel"), Text(p, "__main_blabel"), Text(p, "__main_clabel") });
            Assert.Equal("Enter any two inputs", Text(p, "__main_directionslabel"));
            Assert.Equal("V = Full Version Only", Text(p, "__main_volumelabel"));
            // Choosing a shape also loads its picture into the shape image.
            Assert.NotNull(Control<CEnhancedImage>(p, "__main_shapeimage").MyBitmap);
            Menu(p, "__main_cubemenu");
            Assert.False(Control<CEnhancedTextBox>(p, "__main_binput").Visible);
            Assert.Equal("Enter one input", Text(p, "__main_directionslabel"));
            return true;
        });
    }

    [Fact]
    public void TypingLetsOnlyNumbersInAndZeroPutsTheFormulasBack()
    {
        Run(p =>
        {
            // The letter and the semicolon are dropped, and only the digit 5 gets in.
            Type(p, "__main_ainput", "x5;");
            Assert.Equal("5", Text(p, "__main_ainput"));
            Type(p, "__main_binput", "2");
            Assert.StartsWith("V = 54.45", Text(p, "__main_volumelabel"));
            // Backspace removes the 2 and a 0 is typed; a zero input brings the formula text back
            // in place of a result.
            Type(p, "__main_binput", "\b0");
            Assert.Equal("0", Text(p, "__main_binput"));
            Assert.Equal("V = πh²(r-h/3)", Text(p, "__main_volumelabel"));
            return true;
        });
    }

    [Fact]
    public void ShowFormulaShowsTheShapesFormula()
    {
        // The Formula box is modal, so it is opened with MenuLater and read in the next step.
        Run(p => { MenuLater(p, "__main_showformulamenu"); return true; },
            p =>
            {
                string text = TakeMessage("Formula");
                if (text == null) return false;
                Assert.Equal("Volume = πh²(r-h/3)\r\n\r\n*Surface Area = 2πrh\r\n\r\n*Area of spherical surface", text);
                return true;
            });
    }

    [Fact]
    public void CopyPutsTheLastResultsOnTheClipboard()
    {
        Run(p =>
        {
            Type(p, "__main_ainput", "5");
            Type(p, "__main_binput", "2");
            Menu(p, "__main_copyvolumemenu");
            // The clipboard holds only the number, without the label's V = or SA* = prefix.
            Assert.Equal(Text(p, "__main_volumelabel"), "V = " + Clipboard.GetText());
            Menu(p, "__main_copysurfaceareamenu");
            Assert.Equal(Text(p, "__main_surfacearealabel"), "SA* = " + Clipboard.GetText());
            return true;
        });
    }

    [Fact]
    public void DegreesAndRadiansMoveTheCheckAndTheUnit()
    {
        Run(p =>
        {
            Assert.True(Checked(p, "__main_degreesmenu"));
            Menu(p, "__main_radiansmenu");
            Assert.True(Checked(p, "__main_radiansmenu"));
            Assert.False(Checked(p, "__main_degreesmenu"));
            Assert.Equal("rad", Text(p, "__main_deglabel"));
            Menu(p, "__main_degreesmenu");
            Assert.True(Checked(p, "__main_degreesmenu"));
            Assert.Equal("deg", Text(p, "__main_deglabel"));
            return true;
        });
    }

    [Fact]
    public void AboutShowsNameAndVersionAndDoneHidesIt()
    {
        // A message box opened and closed first: About still opens after it.
        Run(p => { MenuLater(p, "__main_showformulamenu"); return true; },
            p => TakeMessage("Formula") != null,
            p =>
            {
                Menu(p, "__main_aboutmenu");
                // The pattern gives false rather than throwing when the entry is missing or is not
                // a visible Form.
                Assert.True(p.htControls["__main_about"] is Form { Visible: true });
                Assert.EndsWith("v1.1", Text(p, "__main_applabel"));
                Menu(p, "__main_doneaboutmenu");
                Assert.False(Control<Form>(p, "__main_about").Visible);
                Menu(p, "__main_aboutmenu");
                Assert.True(Control<Form>(p, "__main_about").Visible);
                return true;
            });
    }

    [Fact]
    public void ResizeKeepsTheRightEdgeImageAtTheEdge()
    {
        Run(p =>
        {
            var edge = Control<CEnhancedImage>(p, "__main_rightedgeimage");
            // The image is moved away first, so passing means the resize put it back at screenX −
            // 10, through the Resize that app start wires to the Calc form.
            edge.Left = 100;
            Control<Form>(p, "__main_calc").Width += 30;
            Assert.Equal(p.screenX - 10, edge.Left);
            return true;
        });
    }

    [Fact]
    public void DoneSavesPreferencesAndTheNextStartComesBackWithThem()
    {
        Run(p => { Menu(p, "__main_conemenu"); return true; });
        string[] lines = File.ReadAllLines(Preferences);
        // Index 3 is left out of the fixed list and checked on its own as any twelve digits.
        Assert.Equal(new[] { "English", "10", "true", "true", " " }, lines.Take(3).Concat(lines.Skip(4)));
        Assert.Matches("^[0-9]{12}$", lines[3]);
        // A second Run starts the program again, which must bring the cone back from the file.
        Run(p =>
        {
            Assert.True(Checked(p, "__main_conemenu"));
            Assert.Equal("s", Text(p, "__main_clabel"));
            return true;
        });
    }

    [Fact]
    public void LanguageChosenInAboutTranslatesAndComesBackAtTheNextStart()
    {
        Run(p => { Menu(p, "__main_languagemenu"); return true; },
            p =>
            {
                var list = Control<ComboBox>(p, "__main_langcombobox");
                Assert.Equal(new object[] { "English", "Spanish" }, list.Items.Cast<object>());
                // Selecting in the combo box translates the window at once, before About is
                // closed.
                list.SelectedItem = "Spanish";
                Assert.Equal("Opciones", Text(p, "__main_optionsmenu"));
                Assert.Equal("Introduzca dos valores", Text(p, "__main_directionslabel"));
                Menu(p, "__main_doneaboutmenu");
                return true;
            });
        // Closing About with Spanish selected writes it as the first preference line.
        Assert.Equal("Spanish", File.ReadAllLines(Preferences)[0]);
        Run(p =>
        {
            Assert.Equal("Salir", Text(p, "__main_donemenu"));
            Assert.Equal("Opciones", Text(p, "__main_optionsmenu"));
            return true;
        });
    }

    [Fact]
    public void AnEnglishFileBesideTheProgramIsListedOnceAndKeepsTheSelection()
    {
        // An English.lng beside the program must not add a second English entry to the list.
        string english = Path.Combine(Folder, "English.lng");
        File.WriteAllText(english, "");
        try
        {
            Run(p => { MenuLater(p, "__main_languagemenu"); return true; },
                p =>
                {
                    var list = Control<ComboBox>(p, "__main_langcombobox");
                    // The menu was opened later, so the list may still be empty, and the step
                    // returns false until it is filled.
                    if (list.Items.Count == 0) return false;
                    Assert.Equal(new object[] { "English", "Spanish" }, list.Items.Cast<object>());
                    Assert.Equal("English", list.SelectedItem);
                    return true;
                });
        }
        finally { File.Delete(english); }
    }

    // Picks a language after the current step has returned, as the error it may show is modal.
    static void Select(b4p p, string language) => p.mainForm.BeginInvoke(new Action(() => Control<ComboBox>(p, "__main_langcombobox").SelectedItem = language));

    [Fact]
    public void LanguageFilesAreReadAsUtf8AndOneThatFailsIsClosed()
    {
        string broken = Path.Combine(Folder, "Broken.lng"), accented = Path.Combine(Folder, "Accented.lng");
        // The line with no equals sign makes Broken fail to read; Accented is written as UTF-8
        // without a byte order mark, so Opción comes through only if it is read as UTF-8.
        File.WriteAllText(broken, "no equals sign\r\n");
        File.WriteAllText(accented, "\"Options\" = \"Opción\";\r\n", new UTF8Encoding(false));
        // Setting Errors to a list collects the errors the program reports; it is set back to null
        // at the end.
        Errors = new List<string>();
        try
        {
            Run(p => { Menu(p, "__main_languagemenu"); Select(p, "Broken"); return true; },
                p => Errors.Count > 0,
                p => { Select(p, "Accented"); return true; },
                p =>
                {
                    // Until the Accented selection takes effect, there is one error and the
                    // English text, so the step keeps returning false.
                    if (Errors.Count == 1 && Text(p, "__main_optionsmenu") == "Options") return false;
                    // There must be exactly one error, the one from reading Broken, and it names
                    // __main_lang_read.
                    Assert.Contains("__main_lang_read", Assert.Single(Errors));
                    Assert.Equal("Opción", Text(p, "__main_optionsmenu"));
                    return true;
                });
            // The saved language is the last one chosen, Accented.
            Assert.Equal("Accented", File.ReadAllLines(Preferences)[0]);
        }
        finally
        {
            Errors = null;
            File.Delete(broken);
            File.Delete(accented);
        }
    }

    [Fact]
    public void LanguageWithNoFileStartsInEnglish()
    {
        // Klingon has no .lng file, so the program must fall back to English text.
        File.WriteAllLines(Preferences, new[] { "Klingon", "73", "true", "123", "true", " " });
        Run(p =>
        {
            Assert.Equal("Options", Text(p, "__main_optionsmenu"));
            Assert.Equal("Enter any two inputs", Text(p, "__main_directionslabel"));
            return true;
        });
    }
}

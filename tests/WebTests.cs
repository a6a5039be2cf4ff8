using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Xunit;
using static Driver;

// Job 11 (send feedback) and job 12 (notices), through the running program and the stand-in
// server, which these tests start.
public class WebTests
{
    static readonly string Notices = Path.Combine(Path.GetTempPath(), "b4p-notices-" + ServerPort + ".txt");
    static readonly string Feedback = Path.Combine(Path.GetTempPath(), "b4p-feedback-" + ServerPort + ".txt");

    static WebTests()
    {
        // Started once for the class on a background thread, so it keeps serving between tests and
        // does not hold the test process open.
        new Thread(() => StandinServer.Program.Run(ServerPort, Notices, Feedback)) { IsBackground = true }.Start();
    }

    public WebTests()
    {
        File.Delete(Preferences);
        File.Delete(Notices);
        File.Delete(Feedback);
    }

    static Color SendColor(b4p p) => Control<Label>(p, "__main_sendlabel").ForeColor;

    [Fact]
    public void FeedbackIsSentAndAnEmptyOneIsRefused()
    {
        Run(p =>
            {
                Menu(p, "__main_aboutmenu");
                Control<TextBox>(p, "__main_sendtextbox").Text = "line one\r\nline two";
                Menu(p, "__main_sendmenu");
                Assert.Equal("Sending Message...", Text(p, "__main_sendlabel"));
                // The label is red while the request is out and turns black when the reply
                // arrives.
                Assert.Equal(Color.Red.ToArgb(), SendColor(p).ToArgb());
                return true;
            },
            p => Text(p, "__main_sendlabel") == "Message sent. Thank you.",
            p =>
            {
                Assert.Equal(Color.Black.ToArgb(), SendColor(p).ToArgb());
                Control<TextBox>(p, "__main_sendtextbox").Text = "";
                Menu(p, "__main_sendmenu");
                return true;
            },
            p => Text(p, "__main_sendlabel") == "Message could not be sent");
        Assert.Contains("line one\nline two", File.ReadAllText(Feedback));
    }

    /// <summary>
    /// True once the reply to the notice request has arrived, whatever its text.
    /// </summary>
    static bool NoticeRead(b4p p) => p.htControls["__main_notifyresponse"] is HTTP.WebResponse { AsyncString: not null };

    static bool NoticeIcon(b4p p) => p.htControls["__main_notificationimage"] is Control { Visible: true };

    [Fact]
    public void NewNoticeShowsTheIconAndTheAboutWindowShowsIt()
    {
        File.WriteAllText(Notices, "Version 1.2 is out");
        Run(NoticeIcon,
            p =>
            {
                Menu(p, "__main_aboutmenu");
                Assert.Equal("New Notification:", Text(p, "__main_notificationslabel"));
                Assert.Equal(Color.Red.ToArgb(), Control<Label>(p, "__main_notificationslabel").ForeColor.ToArgb());
                Assert.Equal("Version 1.2 is out", Text(p, "__main_notifylabel"));
                Assert.False(NoticeIcon(p));
                return true;
            });
        // With the same notice, the icon stays hidden once the reply arrives, so a notice already
        // seen in About is remembered across starts; a changed notice brings the icon back.
        Run(NoticeRead, p => { Assert.False(NoticeIcon(p)); return true; });
        File.WriteAllText(Notices, "Version 1.3 is out");
        Run(NoticeIcon);
    }
}

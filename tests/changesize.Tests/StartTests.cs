/*
 * Checks program startup end to end. The first test drives Form1 in-process through Machine and
 * inspects the main window. The second launches the real executable as separate processes and
 * drives their windows with xdotool. It must run in order: decline, then accept, then start a
 * second copy while the first still runs. Its finally block kills any copy still alive so later
 * tests start without a stray instance.
 */
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using changesize.Properties;
using Xunit;

namespace changesize.Tests
{
    public class StartTests
    {
        [Fact]
        public void firstStartShowsTheAgreementThenTheMainWindow()
        {
            Machine.ui(() =>
            {
                Machine.fresh(accepted: false);
                // The handler is registered before start, because the agreement opens during start
                // while accept is false; the click must reach Settings.Default.accept, which is
                // checked next.
                Machine.onDialog<FormAccept>(dialog => Machine.field<Button>(dialog, "btnAccept").PerformClick());
                Form1 form = Machine.start();

                Assert.True(Settings.Default.accept);
                Assert.Equal(Application.ProductName, form.Text);
                MenuStrip menuStrip = Machine.field<MenuStrip>(form, "menuStrip1");
                Assert.Equal(new[] { "Apply", "Load", "Save", "Others", "Advanced", "About", "Languages" },
                    menuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
                Assert.True(Machine.field<StatusStrip>(form, "statusStrip1").Visible);
                Assert.All(Machine.trackBars(form), bar => Assert.Equal((9, 24), (bar.Minimum, bar.Maximum)));
                Assert.Equal(6, Machine.boldBoxes(form).Count);
                // Palette titles (row 3) stays collapsed until Show Second Title.
                TableLayoutPanel rows = Machine.field<TableLayoutPanel>(form, "fontLayoutPanel");
                Assert.Equal(0, rows.RowStyles[3].Height);
                Machine.close(form);
            });
        }

        [Fact]
        public void declineEndsTheProgramAndASecondStartShowsTheRunningOneAndEnds()
        {
            // The first launch must show the agreement, so the state left by fresh() has to leave
            // it unaccepted.
            Machine.fresh();
            Process first = Machine.program();
            Process second = null;
            try
            {
                string agreement = Machine.newWindow();
                // Escape declines the agreement; exit code 0 shows that declining ends the program
                // normally rather than by a crash.
                Machine.pressUntilExit(agreement, "Escape", first);
                Assert.True(first.HasExited);
                Assert.Equal(0, first.ExitCode);

                first = Machine.program();
                agreement = Machine.newWindow();
                // Accept: the left one of the two buttons at the bottom right of the 500 x 340 window.
                Machine.xdotool("mousemove --window " + agreement + " 356 320 click 1");
                string mainWindow = Machine.newWindow();
                // The message is built only when the assert fails, so it reports the exit code.
                Assert.False(first.HasExited, first.HasExited ? "exit " + first.ExitCode : "");
                // Exactly the first copy must be listed, as its name with its process id in
                // brackets, so no other copy may be running.
                Assert.Equal("changesize.exe [" + first.Id + "]", ClassFontChange.getConcurrentApps().Trim());

                // The main window's handle is made again in Shown; the message is the window after.
                Thread.Sleep(3000);
                // Visible windows named changesize are recorded before the second start, so
                // newWindow(windows) takes the message box as the window outside this list and not
                // the recreated main window.
                string[] windows = Machine.xdotool("search --onlyvisible --name ^changesize$").Split('\n');
                second = Machine.program();
                string message = Machine.newWindow(windows);
                Assert.False(second.HasExited);
                Machine.pressUntilExit(message, "Return", second);
                Assert.True(second.HasExited);
                // The second copy ends after its message, and the first must keep running.
                Assert.False(first.HasExited);
            }
            finally
            {
                foreach (Process program in new[] { first, second })
                {
                    // Kill then WaitForExit, so the process is really gone before the next test
                    // starts another.
                    if (program != null && !program.HasExited)
                    {
                        program.Kill();
                        program.WaitForExit();
                    }
                }
            }
        }
    }
}

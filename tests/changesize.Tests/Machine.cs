using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using changesize.Properties;
using Microsoft.Win32;

namespace changesize.Tests
{
    /// <summary>
    /// Puts the machine back to a first start, runs test bodies on a UI thread, and reaches into
    /// Form1 and its dialogs as a user would.
    /// </summary>
    internal static class Machine
    {
        private static NONCLIENTMETRICS firstMetrics;
        private static ICONMETRICS firstIconMetrics;
        private static bool firstMetricsKept;
        private static System.Drawing.Font firstDefaultFont;

        /// <summary>
        /// A first start: the system fonts of the stand-in as they were when the tests began, no
        /// registry key of the program, default settings (accepted unless told otherwise).
        /// </summary>
        public static void fresh(bool accepted = true)
        {
            if (!firstMetricsKept)
            {
                firstMetrics = ClassFontChange.getNONCLIENTMETRICS();
                firstIconMetrics = ClassFontChange.getICONMETRICS();
                firstDefaultFont = ClassFontChange.defaultFont;
                firstMetricsKept = true;
            }
            ClassFontChange.setNONCLIENTMETRICS(firstMetrics);
            ClassFontChange.setICONMETRICS(firstIconMetrics);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\changesize", false);
            Registry.CurrentUser.DeleteSubKeyTree(@"Control Panel", false);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Windows\CurrentVersion\Run", false);
            if (File.Exists(LangClass.customFilePath))
            {
                File.Delete(LangClass.customFilePath);
            }
            Settings.Default.Reset();
            Settings.Default.accept = accepted;
            Settings.Default.Save();
            ClassFontChange.closeDone = false;
            ClassFontChange.defaultFont = firstDefaultFont;
            LangClass.languageChangedInit();
        }

        /// <summary>
        /// Runs the body on its own STA thread, as the program's UI thread, and rethrows its
        /// failure.
        /// </summary>
        public static void ui(Action body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                // A dialog that no test answers would block every later test: it is closed
                // after a while, and the test fails with its text.
                System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer { Interval = 20000 };
                watchdog.Tick += (sender, e) =>
                {
                    watchdog.Stop();
                    failure = new TimeoutException("Left open: " + string.Join(", ", Application.OpenForms.Cast<Form>()
                        .Select(form => form.Name + " " + string.Join(" ", all(form).OfType<Label>().Select(label => label.Text)))));
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                    {
                        form.Close();
                    }
                };
                watchdog.Start();
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                }
                watchdog.Dispose();
                // A failed test leaves no window behind for the next one.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(1)))
            {
                throw new TimeoutException("The test's UI thread did not end.");
            }
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        /// <summary>
        /// Starts Form1 as Program.Main does and lets Load and Shown run.
        /// </summary>
        public static Form1 start()
        {
            Form1 form = new Form1();
            form.Show();
            pump();
            return form;
        }

        public static void close(Form1 form)
        {
            form.removeHotkey();
            form.Close();
            pump();
        }

        public static void pump()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Starts the program's exe as a process of its own, as the README's start command does.
        /// </summary>
        public static Process program(params string[] arguments)
        {
            return Process.Start(new ProcessStartInfo("mono", "\"" + typeof(Form1).Assembly.Location + "\" " + string.Join(" ", arguments))
            {
                UseShellExecute = false
            });
        }

        public static string xdotool(string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo("xdotool", arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            }))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Trim();
            }
        }

        /// <summary>
        /// The visible windows titled with the product name; waits up to 20 seconds for one
        /// that is not among the known ones.
        /// </summary>
        public static string newWindow(params string[] known)
        {
            string seen = null;
            for (int i = 0; i < 100; i++)
            {
                Thread.Sleep(200);
                // A window counts once it is still there a moment later: Mono recreates some.
                string window = xdotool("search --onlyvisible --name ^changesize$").Split('\n').FirstOrDefault(id => id != "" && !known.Contains(id));
                if (window != null && window == seen)
                {
                    return window;
                }
                seen = window;
            }
            throw new TimeoutException("No window of the program showed.");
        }

        /// <summary>
        /// Sends the key to the window until the program ends: without a window manager the
        /// focus takes a moment.
        /// </summary>
        public static void pressUntilExit(string window, string key, Process program)
        {
            for (int i = 0; i < 10 && !program.HasExited; i++)
            {
                xdotool("windowfocus --sync " + window);
                Thread.Sleep(300);
                xdotool("key " + key);
                program.WaitForExit(1000);
            }
        }

        public static T field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .GetValue(owner);
        }

        public static ToolStripMenuItem item(Form form, string name)
        {
            return field<ToolStripMenuItem>(form, name);
        }

        /// <summary>
        /// Opens a menu's drop-down, so its DropDownOpening handler runs, and clicks the item.
        /// </summary>
        public static void click(Form form, string menuName, string itemName)
        {
            ToolStripMenuItem menu = item(form, menuName);
            menu.ShowDropDown();
            pump();
            item(form, itemName).PerformClick();
            menu.HideDropDown();
            pump();
        }

        /// <summary>
        /// Clicks an item of a context menu as a mouse click does: under Mono, PerformClick on a
        /// ContextMenuStrip item raises its Click but not the strip's ItemClicked.
        /// </summary>
        public static void clickContext(ContextMenuStrip strip, ToolStripItem item)
        {
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(strip, new object[] { new ToolStripItemClickedEventArgs(item) });
            pump();
        }

        /// <summary>
        /// The rows of Form1: track bar value and bold check of each.
        /// </summary>
        public static List<TrackBar> trackBars(Form1 form)
        {
            return all(form).OfType<TrackBar>().OrderBy(bar => (int)bar.Tag).ToList();
        }

        public static List<CheckBox> boldBoxes(Form1 form)
        {
            return all(form).OfType<CheckBox>().OrderBy(box => (int)box.Tag).ToList();
        }

        /// <summary>
        /// A field of each row of Form1's panelStructArray: "Font", "Logfont", "PictureBox"...
        /// </summary>
        public static List<T> rows<T>(Form1 form, string rowField)
        {
            Array rowArray = field<Array>(form, "panelStructArray");
            return rowArray.Cast<object>().Select(row => (T)row.GetType().GetField(rowField).GetValue(row)).ToList();
        }

        /// <summary>
        /// The six system fonts of the stand-in, in row order.
        /// </summary>
        public static List<LOGFONT> systemFonts()
        {
            NONCLIENTMETRICS metrics = ClassFontChange.getNONCLIENTMETRICS();
            return new List<LOGFONT>
            {
                metrics.lfCaptionFont, metrics.lfMenuFont, metrics.lfMessageFont, metrics.lfSMCaptionFont,
                ClassFontChange.getICONMETRICS().lfFont, metrics.lfStatusFont
            };
        }

        public static LOGFONT logfont(System.Drawing.Font font)
        {
            LOGFONT logFont = new LOGFONT();
            font.ToLogFont(logFont);
            return logFont;
        }

        public static IEnumerable<Control> all(Control control)
        {
            yield return control;
            foreach (Control child in control.Controls)
            {
                foreach (Control inner in all(child))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>
        /// Acts on the next dialog that opens and matches, from a timer of this thread, which
        /// keeps ticking inside the dialog's modal loop.
        /// </summary>
        public static void onDialog(Func<Form, bool> match, Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Visible && match(form));
                if (dialog == null)
                {
                    return;
                }
                timer.Stop();
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        public static void onDialog<T>(Action<T> act) where T : Form
        {
            onDialog(form => form is T, form => act((T)form));
        }

        /// <summary>
        /// Answers the next open or save file dialog with the path.
        /// </summary>
        public static void onFileDialog(string path)
        {
            onDialog(form => form.GetType().FullName.Contains("DialogForm"), dialog =>
            {
                all(dialog).OfType<ComboBox>()
                    .First(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown)
                    .Text = path;
                dialog.AcceptButton.PerformClick();
            });
        }

        /// <summary>
        /// Clicks the named button of the next FormMessage and keeps its text.
        /// </summary>
        public static void onMessage(string buttonName, List<string> texts = null)
        {
            onDialog<FormMessage>(dialog =>
            {
                texts?.Add(field<Label>(dialog, "lbText").Text);
                field<Button>(dialog, buttonName).PerformClick();
            });
        }
    }
}

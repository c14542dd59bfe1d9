/*
 * Tests the main window's extras in-process: theme and always-on-top, the tray icon and its
 * profile items, global hotkeys, the autostart registry value, the remembered size and a menu
 * error message. Private handlers and WndProc are reached by reflection, and invoke pumps messages
 * afterwards so their effects are visible to the asserts. The helper taken probes the system's
 * hotkey table with a registration of its own, so it detects what Form1 has registered. Each test
 * starts from Machine.fresh and ends by closing or exiting the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using changesize.Properties;
using Microsoft.Win32;
using Xunit;

namespace changesize.Tests
{
    /// <summary>
    /// The window, the theme, the tray icon and its menu, the hotkeys and autostart.
    /// </summary>
    public class WindowTests
    {
        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vlc);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// True when another registration holds the key combination.
        /// </summary>
        private static bool taken(int modifiers, int key)
        {
            if (!RegisterHotKey(IntPtr.Zero, 99, modifiers, key))
            {
                return true;
            }
            UnregisterHotKey(IntPtr.Zero, 99);
            return false;
        }

        private static void invoke(Form1 form, string method, params object[] arguments)
        {
            // Only non-public instance methods of Form1 are found. A wrong name makes GetMethod
            // return null, and the Invoke call then throws.
            typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, arguments);
            Machine.pump();
        }

        [Fact]
        public void themeAndTopChangeTheWindowAndTheThemeIsRemembered()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // Kept so the test can later prove the second theme click returns exactly to the
                // light colours.
                Color lightBackColor = form.BackColor;
                ToolStripItem themeButton = Machine.field<ToolStripItem>(form, "toolStripTheme");
                themeButton.PerformClick();
                Assert.True(Settings.Default.darkTheme);
                Assert.NotEqual(lightBackColor, form.BackColor);
                Assert.Equal(form.BackColor, Machine.field<MenuStrip>(form, "menuStrip1").BackColor);
                Assert.Equal(form.BackColor, Machine.trackBars(form)[0].BackColor);
                // The theme icon is redrawn in the foreground colour; the pixel at 8,8 is expected
                // to lie on the drawn shape.
                Assert.Equal(form.ForeColor.ToArgb(), ((Bitmap)themeButton.Image).GetPixel(8, 8).ToArgb());
                Assert.All(Machine.rows<PictureBox>(form, "PictureBox"), box => Assert.Equal(form.BackColor, box.BackColor));
                Machine.close(form);

                // Reload discards the in-memory settings and reads the saved ones, so a dark
                // background after restart proves darkTheme was saved.
                Settings.Default.Reload();
                form = Machine.start();
                Assert.NotEqual(lightBackColor, form.BackColor);
                Image pin = Machine.field<ToolStripItem>(form, "toolStripTop").Image;
                Machine.field<ToolStripItem>(form, "toolStripTop").PerformClick();
                Assert.True(form.TopMost);
                // Toggling on-top swaps in a different image object for the pin.
                Assert.NotSame(pin, Machine.field<ToolStripItem>(form, "toolStripTop").Image);
                themeButton = Machine.field<ToolStripItem>(form, "toolStripTheme");
                themeButton.PerformClick();
                Assert.Equal(lightBackColor, form.BackColor);
                Machine.close(form);
            });
        }

        [Fact]
        public void theTrayShowsAndHidesTheWindowAndAppliesProfiles()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // The same left click toggles: the first hides the window and the second shows it
                // again.
                invoke(form, "notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.False(form.Visible);
                invoke(form, "notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(form.Visible);

                ContextMenuStrip trayMenu = Machine.field<ContextMenuStrip>(form, "contextMenuStrip1");
                trayMenu.Show(Point.Empty);
                Machine.pump();
                Assert.Equal("Profile 2", Machine.item(form, "profile2CtxMenu").Text);
                Assert.Equal("Default", Machine.item(form, "defaultCtxMenu").Text);
                // Hotkeys are still off here, so the profile items carry no shortcut text.
                Assert.Null(Machine.item(form, "profile2CtxMenu").ShortcutKeyDisplayString);
                Machine.clickContext(trayMenu, Machine.item(form, "profile2CtxMenu"));
                trayMenu.Close();
                // Profile 2 is expected to be the default font's name at size 11 in bold. Every
                // system font is compared only by height and weight.
                LOGFONT expected = Machine.logfont(new Font(ClassFontChange.defaultFont.Name, 11, FontStyle.Bold));
                Assert.All(Machine.systemFonts(), font => Assert.Equal((expected.lfHeight, expected.lfWeight), (font.lfHeight, font.lfWeight)));

                Machine.clickContext(trayMenu, Machine.item(form, "defaultCtxMenu"));
                // Default restores the height of the first Logfont row, which must differ from
                // profile 2's height for the restore to be visible.
                Assert.Equal(Machine.rows<LOGFONT>(form, "Logfont")[0].lfHeight, Machine.systemFonts()[0].lfHeight);
                Assert.NotEqual(expected.lfHeight, Machine.systemFonts()[0].lfHeight);

                // Escape reaches the hidden cancel button, which hides the window.
                ((Button)form.CancelButton).PerformClick();
                Assert.False(form.Visible);
                form.Show();
                // Minimizing needs a window manager, which Xvfb lacks: only the choice is seen.
                Machine.click(form, "othersMenu", "minimizeToSystemTrayMenu");
                Assert.True(Settings.Default.minimizeToSystemTray);

                Machine.clickContext(trayMenu, Machine.item(form, "exitCtxMenu"));
                // The exit item disposes the form, so this test needs no Machine.close.
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void hotkeysRegisterTheChosenKeysAndAHotkeyClicksItsTrayItem()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                const int altControl = 3;
                const int shiftAlt = 5;
                // The combination must be free before enabling, or the later true results would
                // prove nothing.
                Assert.False(taken(altControl, 112));

                Machine.click(form, "hotkeysMenu", "enableHotKeysMenu");
                Assert.True(Settings.Default.enableHotkey);
                Assert.True(taken(altControl, 112));
                Assert.True(taken(altControl, 116));

                Machine.click(form, "hotkeysMenu", "normal16Menu");
                Machine.click(form, "hotkeysMenu", "shiftAltMenu");
                // Changing the key set and the modifiers must release the old combination and
                // register the new one.
                Assert.False(taken(altControl, 112));
                Assert.True(taken(shiftAlt, 49));
                // The Checked states are read with the dropdown open, after a pump.
                Machine.item(form, "hotkeysMenu").ShowDropDown();
                Machine.pump();
                Assert.True(Machine.item(form, "normal16Menu").Checked);
                Assert.True(Machine.item(form, "shiftAltMenu").Checked);
                Assert.False(Machine.item(form, "f1F6Menu").Checked);
                Machine.item(form, "hotkeysMenu").HideDropDown();

                ContextMenuStrip trayMenu = Machine.field<ContextMenuStrip>(form, "contextMenuStrip1");
                trayMenu.Show(Point.Empty);
                Machine.pump();
                // The shortcut text joins the chosen modifier letters with the profile's number.
                Assert.Equal("[AS + 3]", Machine.item(form, "profile3CtxMenu").ShortcutKeyDisplayString);
                trayMenu.Close();

                // WM_HOTKEY with ids 10 to 14 clicks the tray's profile and default items.
                List<string> clicked = new List<string>();
                foreach (string name in new[] { "profile1CtxMenu", "profile2CtxMenu", "profile3CtxMenu", "profile4CtxMenu", "defaultCtxMenu" })
                {
                    Machine.item(form, name).Click += (sender, e) => clicked.Add(name);
                }
                // Ids 9 and 15 lie outside 10 to 14. The asserted list of exactly five names, in
                // order, proves they click nothing and that each id in range maps to one item in
                // turn.
                for (int id = 9; id <= 15; id++)
                {
                    Message message = Message.Create(form.Handle, 786, (IntPtr)id, IntPtr.Zero);
                    // The message goes straight into WndProc through reflection rather than being
                    // posted, so it is handled before the next id is sent.
                    typeof(Form1).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { message });
                }
                Assert.Equal(new[] { "profile1CtxMenu", "profile2CtxMenu", "profile3CtxMenu", "profile4CtxMenu", "defaultCtxMenu" }, clicked);

                Machine.click(form, "hotkeysMenu", "enableHotKeysMenu");
                // Clicking the same item again disables hotkeys and must free the combination.
                Assert.False(taken(shiftAlt, 49));
                Machine.close(form);
            });
        }

        [Fact]
        public void autostartPutsThisExeUnderTheRunKey()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                Machine.click(form, "othersMenu", "autostartMenu");
                // The key is opened read-only. The value is the quoted executable path followed by
                // the autostart argument.
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                {
                    Assert.Equal("\"" + Application.ExecutablePath + "\" autostart", run.GetValue(Application.ProductName));
                }
                Machine.item(form, "othersMenu").ShowDropDown();
                Machine.pump();
                Assert.True(Machine.item(form, "autostartMenu").Checked);
                Machine.item(form, "othersMenu").HideDropDown();

                // A second click must delete the value, not leave it empty, since GetValue is
                // expected to return null.
                Machine.click(form, "othersMenu", "autostartMenu");
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                {
                    Assert.Null(run.GetValue(Application.ProductName));
                }
                Machine.close(form);
            });
        }

        [Fact]
        public void theSizeIsRememberedAndAMenuErrorShowsAMessage()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                form.Size = new Size(700, 420);
                // Setting Size alone is not expected to save anything. OnResizeEnd marks the end
                // of a resize, and Reload then proves the size reached saved settings.
                invoke(form, "OnResizeEnd", EventArgs.Empty);
                Settings.Default.Reload();
                Assert.Equal(new Size(700, 420), Settings.Default.formSize);

                // Opening a folder needs xdg-open, which this machine lacks: the error is shown.
                List<string> messages = new List<string>();
                // The handler is in place before the menu click, so the error message box is
                // answered through btnOk and collected.
                Machine.onMessage("btnOk", messages);
                Machine.click(form, "advancedMenu", "enableMenu");
                Machine.click(form, "advancedMenu", "openUserconfigMenu");
                // One message and a live form show that the error was caught and reported rather
                // than ending the program.
                Assert.Single(messages);
                Assert.False(form.IsDisposed);
                Machine.close(form);
            });
        }
    }
}
